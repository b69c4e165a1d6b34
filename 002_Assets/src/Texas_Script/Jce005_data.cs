/*
 * Converts TCMD_NOTIFY_EXCHANGE between the Jce wire format and C# properties; it holds a result
 * code and three 64-bit values. WriteTo emits the four values under tags 0 to 3, ReadFrom pulls
 * them back by the same tags, and Display prints them in the same order for logging. The tag
 * numbers are the contract with the peer, so each field must keep the same tag in both methods.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_EXCHANGE : JceStruct
    {
        private int _nResult = 0;
        private long _uiUin = 0;
        private long _nMoney = 0;
        private long _lCoin = 0;

        public TCMD_NOTIFY_EXCHANGE()
        {
        }

        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        public long uiUin
        {
            get { return _uiUin; }
            set { _uiUin = value; }
        }

        public long nMoney
        {
            get { return _nMoney; }
            set { _nMoney = value; }
        }

        public long lCoin
        {
            get { return _lCoin; }
            set { _lCoin = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
            _os.Write(uiUin, 1);
            _os.Write(nMoney, 2);
            _os.Write(lCoin, 3);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResult = _is.Read(nResult, 0, true);
            uiUin = _is.Read(uiUin, 1, true);
            nMoney = _is.Read(nMoney, 2, true);
            // Tag 3 is optional. When it is absent, the value passed in is returned, so lCoin
            // keeps its current value, which is 0 on a new instance.
            lCoin = _is.Read(lCoin, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(nResult, "nResult");
            _dis.Display(uiUin, "uiUin");
            _dis.Display(nMoney, "nMoney");
            _dis.Display(lCoin, "lCoin");
        }
    }
}
