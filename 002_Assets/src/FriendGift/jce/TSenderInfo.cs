/*
 * Describes one received-gift entry: a nested TUserProfile for the sender, a game id, a gift id, a
 * bool flag, a package state, a package string id and an avatar id. All seven tags, 0 to 6, are
 * required on read, and WriteTo emits them in the same order. Lists of these entries form
 * vecSendInfo in TGetReceivedGiftListRsp. The sender profile reads and writes itself through the
 * stream.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TSenderInfo : JceStruct
    {
        private int _iGameID;
        private long _lGiftID;
        /// <summary>
        /// Defaults to true, the only field in these types with a default other than zero or empty.
        /// Tag 3 is required on read, so this default matters only for instances built locally.
        /// </summary>
        private bool _iAllowSendBack = true;
        private int _iGiftPackageState;
        private string _sPackageGlobalID = "";
        private int _iAvatarId;

        public TSenderInfo()
        {
        }

        /// <summary>
        /// Starts null, and ReadFrom assigns the TUserProfile decoded from tag 0; inside this
        /// namespace it is FriendGiftProto's own TUserProfile.
        /// </summary>
        public TUserProfile stSenderProfile { get; set; }

        public int iGameID
        {
            get
            {
                return this._iGameID;
            }
            set
            {
                this._iGameID = value;
            }
        }

        public long lGiftID
        {
            get
            {
                return this._lGiftID;
            }
            set
            {
                this._lGiftID = value;
            }
        }

        public bool iAllowSendBack
        {
            get
            {
                return this._iAllowSendBack;
            }
            set
            {
                this._iAllowSendBack = value;
            }
        }

        public int iGiftPackageState
        {
            get
            {
                return this._iGiftPackageState;
            }
            set
            {
                this._iGiftPackageState = value;
            }
        }

        public string sPackageGlobalID
        {
            get
            {
                return this._sPackageGlobalID;
            }
            set
            {
                this._sPackageGlobalID = value;
            }
        }

        public int iAvatarId
        {
            get
            {
                return this._iAvatarId;
            }
            set
            {
                this._iAvatarId = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display<TUserProfile>(this.stSenderProfile, "stSenderProfile");
            displayer.Display(this.iGameID, "iGameID");
            displayer.Display(this.lGiftID, "lGiftID");
            displayer.Display(this.iAllowSendBack, "iAllowSendBack");
            displayer.Display(this.iGiftPackageState, "iGiftPackageState");
            displayer.Display(this.sPackageGlobalID, "sPackageGlobalID");
            displayer.Display(this.iAvatarId, "iAvatarId");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Every field is required, so the stream must hold all seven tags; there is no
            // optional tail as there is in TUid or TUserProfile.
            this.stSenderProfile = (TUserProfile)_is.Read<TUserProfile>(this.stSenderProfile, 0, true);
            this.iGameID = _is.Read(this.iGameID, 1, true);
            this.lGiftID = _is.Read(this.lGiftID, 2, true);
            this.iAllowSendBack = _is.Read(this.iAllowSendBack, 3, true);
            this.iGiftPackageState = _is.Read(this.iGiftPackageState, 4, true);
            this.sPackageGlobalID = _is.Read(this.sPackageGlobalID, 5, true);
            this.iAvatarId = _is.Read(this.iAvatarId, 6, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // The profile is written first under tag 0, and the scalar fields follow in tag order.
            _os.Write(this.stSenderProfile, 0);
            _os.Write(this.iGameID, 1);
            _os.Write(this.lGiftID, 2);
            _os.Write(this.iAllowSendBack, 3);
            _os.Write(this.iGiftPackageState, 4);
            _os.Write(this.sPackageGlobalID, 5);
            _os.Write(this.iAvatarId, 6);
        }
    }
}
