/*
 * Holds a user's long number, open id, nickname, picture string and two int fields, serialized
 * under tags 0 to 5. ReadFrom requires tags 0 to 4 and treats tag 5 as optional, while WriteTo
 * emits all six. TSenderInfo nests it as the sender profile.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TUserProfile : JceStruct
    {
        private long _lUin;
        /// <summary>
        /// The three strings start empty, so a fresh profile has no null strings.
        /// </summary>
        private string _sOpenID = "";
        private string _sNickName = "";
        private string _sPicture = "";
        private int _iSex;
        private int _iQQVIPFlag;

        public TUserProfile()
        {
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

        public string sOpenID
        {
            get
            {
                return this._sOpenID;
            }
            set
            {
                this._sOpenID = value;
            }
        }

        public string sNickName
        {
            get
            {
                return this._sNickName;
            }
            set
            {
                this._sNickName = value;
            }
        }

        public string sPicture
        {
            get
            {
                return this._sPicture;
            }
            set
            {
                this._sPicture = value;
            }
        }

        public int iSex
        {
            get
            {
                return this._iSex;
            }
            set
            {
                this._iSex = value;
            }
        }

        public int iQQVIPFlag
        {
            get
            {
                return this._iQQVIPFlag;
            }
            set
            {
                this._iQQVIPFlag = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.lUin, "lUin");
            displayer.Display(this.sOpenID, "sOpenID");
            displayer.Display(this.sNickName, "sNickName");
            displayer.Display(this.sPicture, "sPicture");
            displayer.Display(this.iSex, "iSex");
            displayer.Display(this.iQQVIPFlag, "iQQVIPFlag");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.lUin = _is.Read(this.lUin, 0, true);
            this.sOpenID = _is.Read(this.sOpenID, 1, true);
            this.sNickName = _is.Read(this.sNickName, 2, true);
            this.sPicture = _is.Read(this.sPicture, 3, true);
            this.iSex = _is.Read(this.iSex, 4, true);
            // Tag 5 is optional. When it is absent, iQQVIPFlag keeps the value passed in, so a
            // reused instance keeps its previous flag.
            this.iQQVIPFlag = _is.Read(this.iQQVIPFlag, 5, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Order and tag numbers mirror ReadFrom, so a change to one must be made to both, and
            // to whatever produces the bytes read there.
            _os.Write(this.lUin, 0);
            _os.Write(this.sOpenID, 1);
            _os.Write(this.sNickName, 2);
            _os.Write(this.sPicture, 3);
            _os.Write(this.iSex, 4);
            _os.Write(this.iQQVIPFlag, 5);
        }
    }
}
