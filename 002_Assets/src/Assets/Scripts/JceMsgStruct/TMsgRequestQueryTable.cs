/*
 * Encodes two short identifiers, nRoomID and nTableID, as Jce tags 0 and 1; both are required when
 * decoding, and Display prints them in tag order.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// 查询桌子
    /// </summary>
    public sealed class TMsgRequestQueryTable : JceStruct
    {
        /// <summary>
        /// Both ids are 16-bit shorts, holding only -32768 to 32767; an int source needs an
        /// explicit cast before assignment.
        /// </summary>
        private short _nRoomID = (short)0;
        private short _nTableID = 0;

        public TMsgRequestQueryTable()
        {
        }

        public short nRoomID
        {
            get
            {
                return this._nRoomID;
            }
            set
            {
                this._nRoomID = value;
            }
        }

        public short nTableID
        {
            get
            {
                return this._nTableID;
            }
            set
            {
                this._nTableID = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nRoomID, 0);
            _os.Write(this.nTableID, 1);
        }

        /// <summary>
        /// Reads the tags in the same ascending order WriteTo writes them, each with the required
        /// flag set.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.nRoomID = _is.Read(this.nRoomID, 0, true);
            this.nTableID = _is.Read(this.nTableID, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoomID, "nRoomID");
            jceDisplayer.Display(this.nTableID, "nTableID");
        }
    }
}
