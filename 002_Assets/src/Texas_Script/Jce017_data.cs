/*
 * Serializes TCMD_NOTIFY_USER_START_GAME as a result code at tag 0, a reason string at tag 1 and a
 * chair at tag 2, all required on read. The properties are declared in a different order from the
 * tags. The tag numbers in WriteTo, ReadFrom and Display, not the declaration order, fix the
 * layout.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_USER_START_GAME : JceStruct
    {
        private int _nResult = 0;
        private int _nChair = 0;
        /// <summary>
        /// Starts as string.Empty rather than null, so an instance written before strReason is set
        /// carries an empty string.
        /// </summary>
        private string _strReason = string.Empty;

        public TCMD_NOTIFY_USER_START_GAME()
        {
        }

        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        public string strReason
        {
            get { return _strReason; }
            set { _strReason = value; }
        }

        public int nChair
        {
            get { return _nChair; }
            set { _nChair = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
            _os.Write(strReason, 1);
            _os.Write(nChair, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResult = _is.Read(nResult, 0, true);
            strReason = _is.Read(strReason, 1, true);
            nChair = _is.Read(nChair, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(nResult, "nResult");
            _dis.Display(strReason, "strReason");
            _dis.Display(nChair, "nChair");
        }
    }
}
