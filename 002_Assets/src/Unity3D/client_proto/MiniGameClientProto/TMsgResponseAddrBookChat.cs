/*
 * Wraps one int result, nResult, which is serialized with Jce at tag 0 and optional on read. This
 * type is also the element type of TMsgResponseAddrBookChatOfflineMsg's list.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookChat : JceStruct
    {
        public TMsgResponseAddrBookChat()
        {
        }

        /// <summary>
        /// Declared as int, while most result fields in these messages are short; starts at 0.
        /// </summary>
        private int _nResult = new int();
        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResult = (int)_is.Read(nResult, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResult, "nResult");
        }
    }

}
