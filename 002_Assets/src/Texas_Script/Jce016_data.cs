/*
 * Moves TCMD_NOTIFY_USER_ENTER between Jce bytes and properties: a chair, nRestBet, a nested
 * TProfessionalStatistics and a money amount under tags 0 to 3. Only the first two tags are
 * required when reading, so a sender may leave out the statistics and the money.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_USER_ENTER : JceStruct
    {
        private int _nChair = 0;
        private long _nRestBet = 0;
        private long _nMoney = 0;

        public TCMD_NOTIFY_USER_ENTER()
        {
        }

        public int nChair
        {
            get { return _nChair; }
            set { _nChair = value; }
        }

        public long nRestBet
        {
            get { return _nRestBet; }
            set { _nRestBet = value; }
        }

        /// <summary>
        /// Null until assigned. When tag 2 is absent, ReadFrom returns the value that was passed
        /// in, so the property may stay null afterwards.
        /// </summary>
        public TProfessionalStatistics stProfessionalStatistics
        {
            get;
            set;
        }

        public long nMoney
        {
            get { return _nMoney; }
            set { _nMoney = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nChair, 0);
            _os.Write(nRestBet, 1);
            _os.Write(stProfessionalStatistics, 2);
            _os.Write(nMoney, 3);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nChair = _is.Read(nChair, 0, true);
            nRestBet = _is.Read(nRestBet, 1, true);
            stProfessionalStatistics = (TProfessionalStatistics)_is.Read(stProfessionalStatistics, 2, false);
            // When tag 3 is missing, nMoney keeps its prior value, which is 0 on a new instance.
            nMoney = _is.Read(nMoney, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(nChair, "nChair");
            _dis.Display(nRestBet, "nRestBet");
            _dis.Display(stProfessionalStatistics, "stProfessionalStatistics");
            _dis.Display(nMoney, "nMoney");
        }
    }
}
