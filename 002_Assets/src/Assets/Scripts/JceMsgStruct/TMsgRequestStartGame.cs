/*
 * Carries only nRoomID, a short written as Jce tag 0 and read back as required, with Display
 * printing it under the same name.
 */
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 请求开始游戏
    /// </summary>
    public sealed class TMsgRequestStartGame : JceStruct
    {
        private short _nRoomID = (short)0;

        public TMsgRequestStartGame()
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
            // The same layout as TMsgRequestStandUp and TMsgRequestStandUp2View: one required
            // short at tag 0.
            this.nRoomID = _is.Read(this.nRoomID, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoomID, "nRoomID");
        }
    }
}
