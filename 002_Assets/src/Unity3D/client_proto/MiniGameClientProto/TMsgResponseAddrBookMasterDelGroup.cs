/*
 * Wraps one short result code, nResut, which is serialized with Jce at tag 0 and required when
 * read. Display labels it with the literal name nResut.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookMasterDelGroup : JceStruct
    {
        public TMsgResponseAddrBookMasterDelGroup()
        {
        }

        /// <summary>
        /// Starts at 0 on a new instance.
        /// </summary>
        private short _nResut = new short();
        public short nResut
        {
            get { return _nResut; }
            set { _nResut = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResut, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Required read of tag 0, the same tag that WriteTo uses.
            nResut = (short)_is.Read(nResut, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResut, "nResut");
        }
    }

}
