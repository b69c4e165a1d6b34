/*
 * Holds four shorts, nRoomID, nTableID, nSeatID and nMode, and encodes them as Jce tags 0 through
 * 3, every one read as required. WriteTo, ReadFrom and Display walk the fields in that same tag
 * order, so any added field would need the next unused tag, 4, in all three methods.
 */
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 回放发送
    /// </summary>
    public sealed class TMsgRequestReplay : JceStruct
    {
        /// <summary>
        /// All four fields default to 0, so an instance sent without setting them encodes a zero
        /// under every tag.
        /// </summary>
        private short _nRoomID = 0;
        private short _nTableID = 0;
        private short _nSeatID = 0;
        private short _nMode = 0;

        public TMsgRequestReplay()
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

        public short nSeatID
        {
            get
            {
                return this._nSeatID;
            }
            set
            {
                this._nSeatID = value;
            }
        }

        /// <summary>
        /// nMode is not checked against any set of values here; any short is encoded as is under
        /// tag 3.
        /// </summary>
        public short nMode
        {
            get
            {
                return this._nMode;
            }
            set
            {
                this._nMode = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nRoomID, 0);
            _os.Write(this.nTableID, 1);
            _os.Write(this.nSeatID, 2);
            _os.Write(this.nMode, 3);
        }

        /// <summary>
        /// Every tag is read with true, so unlike the login and sit-down messages nothing in this
        /// message is optional.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.nRoomID = _is.Read(this.nRoomID, 0, true);
            this.nTableID = _is.Read(this.nTableID, 1, true);
            this.nSeatID = _is.Read(this.nSeatID, 2, true);
            this.nMode = _is.Read(this.nMode, 3, true);
        }

        /// <summary>
        /// Display labels match the property names exactly and follow the tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoomID, "nRoomID");
            jceDisplayer.Display(this.nTableID, "nTableID");
            jceDisplayer.Display(this.nSeatID, "nSeatID");
            jceDisplayer.Display(this.nMode, "nMode");
        }
    }
}
