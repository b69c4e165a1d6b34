/*
 * Wraps one short result code, nResult. WriteTo puts it at Jce tag 0, ReadFrom reads it back as
 * required, and Display prints it under its name.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookModifyGroup : JceStruct
    {
        public TMsgResponseAddrBookModifyGroup()
        {
        }

        /// <summary>
        /// Starts at 0 on a new instance.
        /// </summary>
        private short _nResult = new short();
        public short nResult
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
            // Required: incoming data must contain tag 0.
            nResult = (short)_is.Read(nResult, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResult, "nResult");
        }
    }

}
