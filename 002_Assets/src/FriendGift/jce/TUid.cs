/*
 * Identifies a user by a short type code, a long number, an open-id string, a token string and an
 * int game id, serialized under tags 0 to 4. Tags 0 to 3 are required on read, while tag 4 is
 * optional. TSendGiftToFriendReq nests it as the receiver.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TUid : JceStruct
    {
        private short _nUidType;
        private long _lUin;
        private string _sOpenId = "";
        /// <summary>
        /// Both strings start empty rather than null.
        /// </summary>
        private string _sToken = "";
        private int _iGameId;

        public TUid()
        {
        }

        public short nUidType
        {
            get
            {
                return this._nUidType;
            }
            set
            {
                this._nUidType = value;
            }
        }

        public long lUin
        {
            get
            {
                return this._lUin;
            }
            set
            {
                this._lUin = value;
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

        public string sToken
        {
            get
            {
                return this._sToken;
            }
            set
            {
                this._sToken = value;
            }
        }

        public int iGameId
        {
            get
            {
                return this._iGameId;
            }
            set
            {
                this._iGameId = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.nUidType, "nUidType");
            displayer.Display(this.lUin, "lUin");
            displayer.Display(this.sOpenId, "sOpenId");
            displayer.Display(this.sToken, "sToken");
            displayer.Display(this.iGameId, "iGameId");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.nUidType = _is.Read(this.nUidType, 0, true);
            this.lUin = _is.Read(this.lUin, 1, true);
            this.sOpenId = _is.Read(this.sOpenId, 2, true);
            this.sToken = _is.Read(this.sToken, 3, true);
            // Tag 4 is optional, so a payload without it leaves iGameId at the value passed in,
            // which is 0 on a fresh instance.
            this.iGameId = _is.Read(this.iGameId, 4, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nUidType, 0);
            _os.Write(this.lUin, 1);
            _os.Write(this.sOpenId, 2);
            _os.Write(this.sToken, 3);
            // WriteTo writes tag 4 unconditionally, even though ReadFrom treats it as optional.
            _os.Write(this.iGameId, 4);
        }
    }
}
