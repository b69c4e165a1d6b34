/*
 * Packs uidtype, a 64-bit uin, the sOpenId string, gameId and a byte list into Jce tags 0 to 4,
 * and reads all five back as required. WriteTo, ReadFrom and Display share one field order. The
 * byte list vecAntiData is an auto-property with no initializer, so it is null until the caller
 * assigns it.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 安全系统请求
    /// </summary>
    public sealed class TMsgRequestTSS : JceStruct
    {
        private int _uidtype = (int)0;
        /// <summary>
        /// uin is a long, so the full 64-bit value goes under tag 1; the int fields around it stay
        /// 32-bit.
        /// </summary>
        private long _uin = 0L;
        private string _sOpenId = string.Empty;
        private int _gameId = (int)0;

        public TMsgRequestTSS()
        {
        }

        public int uidtype
        {
            get
            {
                return this._uidtype;
            }
            set
            {
                this._uidtype = value;
            }
        }

        public long uin
        {
            get
            {
                return this._uin;
            }
            set
            {
                this._uin = value;
            }
        }

        public string sOpenId
        {
            get
            {
                return this._sOpenId;
            }
            set
            {
                this._sOpenId = value;
            }
        }

        public int gameId
        {
            get
            {
                return this._gameId;
            }
            set
            {
                this._gameId = value;
            }
        }

        /// <summary>
        /// Carried as raw bytes under tag 4; this class neither builds nor inspects its contents.
        /// </summary>
        public List<byte> vecAntiData { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.uidtype, 0);
            _os.Write(this.uin, 1);
            _os.Write(this.sOpenId, 2);
            _os.Write(this.gameId, 3);
            _os.Write((object)this.vecAntiData, 4);
        }

        /// <summary>
        /// Every tag here is read as required, including the byte list at tag 4.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.uidtype = _is.Read(this.uidtype, 0, true);
            this.uin = _is.Read(this.uin, 1, true);
            this.sOpenId = _is.Read(this.sOpenId, 2, true);
            this.gameId = _is.Read(this.gameId, 3, true);
            this.vecAntiData = (List<byte>)_is.Read<List<byte>>((object)this.vecAntiData, 4, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.uidtype, "uidtype");
            jceDisplayer.Display(this.uin, "uin");
            jceDisplayer.Display(this.sOpenId, "sOpenId");
            jceDisplayer.Display(this.gameId, "gameId");
            jceDisplayer.Display<byte>((IList<byte>)this.vecAntiData, "vecAntiData");
        }
    }
}
