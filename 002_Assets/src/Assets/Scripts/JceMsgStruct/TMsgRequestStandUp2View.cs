/*
 * Encodes one short, nRoomID, under Jce tag 0, read as required; its field layout matches
 * TMsgRequestStandUp tag for tag.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// 请求从玩牌的状态站起变为看牌的状态
    /// </summary>
    public sealed class TMsgRequestStandUp2View : JceStruct
    {
        /// <summary>
        /// Defaults to 0, which WriteTo sends when the caller never sets nRoomID.
        /// </summary>
        private short _nRoomID = (short)0;

        public TMsgRequestStandUp2View()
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

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nRoomID, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.nRoomID = _is.Read(this.nRoomID, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoomID, "nRoomID");
        }
    }
}
