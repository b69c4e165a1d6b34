/*
 * Describes one friend's state under tags 0 to 6: a nested profile, a short state code, a state
 * string, a login time, two table strings and a nested TQQPriviInfo. It has the same kinds of
 * fields as TFriendRichInfo without the coin, rank and gift fields, but uses its own tag numbers.
 * For example, sGameStateData is tag 2 here and tag 4 there. Tags 0 to 3 are required and tags 4
 * to 6 are optional. Lists of it form vecFriendStateList in TGetFriendStateListResp.
 */
namespace FriendsTopProto
{
    using UserProfileClient;
    using Wup.Jce;
    using System.Text;

    public sealed class TFriendStateInfo : JceStruct
    {
        private short _eFriGameState;
        private long _lLastLoginTime;
        private string _sGameStateData = "";
        private string _sTableKey = "";
        private string _sTablePassword = "";

        public TFriendStateInfo()
        {
        }

        /// <summary>
        /// As in TFriendRichInfo, TUserProfile comes from the namespaces imported in this file, not
        /// from FriendGiftProto. It starts null until ReadFrom or an assignment fills it.
        /// </summary>
        public TUserProfile stProfile { get; set; }

        public short eFriGameState
        {
            get
            {
                return this._eFriGameState;
            }
            set
            {
                this._eFriGameState = value;
            }
        }

        public string sGameStateData
        {
            get
            {
                return this._sGameStateData;
            }
            set
            {
                this._sGameStateData = value;
            }
        }

        public long lLastLoginTime
        {
            get
            {
                return this._lLastLoginTime;
            }
            set
            {
                this._lLastLoginTime = value;
            }
        }

        public string sTableKey
        {
            get
            {
                return this._sTableKey;
            }
            set
            {
                this._sTableKey = value;
            }
        }

        public string sTablePassword
        {
            get
            {
                return this._sTablePassword;
            }
            set
            {
                this._sTablePassword = value;
            }
        }

        public TQQPriviInfo stQQPriviInfo { get; set; }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display<TUserProfile>(this.stProfile, "stProfile");
            displayer.Display(this.eFriGameState, "eFriGameState");
            displayer.Display(this.sGameStateData, "sGameStateData");
            displayer.Display(this.lLastLoginTime, "lLastLoginTime");
            displayer.Display(this.sTableKey, "sTableKey");
            displayer.Display(this.sTablePassword, "sTablePassword");
            displayer.Display<TQQPriviInfo>(this.stQQPriviInfo, "stQQPriviInfo");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.stProfile = (TUserProfile)_is.Read<TUserProfile>(this.stProfile, 0, true);
            this.eFriGameState = _is.Read(this.eFriGameState, 1, true);
            this.sGameStateData = _is.Read(this.sGameStateData, 2, true);
            this.lLastLoginTime = _is.Read(this.lLastLoginTime, 3, true);
            // Tags 4 to 6 are optional. When one is missing, the value passed in stays, so the
            // table strings remain empty and stQQPriviInfo remains null on a fresh instance.
            this.sTableKey = _is.Read(this.sTableKey, 4, false);
            this.sTablePassword = _is.Read(this.sTablePassword, 5, false);
            this.stQQPriviInfo = (TQQPriviInfo)_is.Read<TQQPriviInfo>(this.stQQPriviInfo, 6, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Tag numbers match ReadFrom, and all seven fields are written, whether or not they
            // were optional on read.
            _os.Write(this.stProfile, 0);
            _os.Write(this.eFriGameState, 1);
            _os.Write(this.sGameStateData, 2);
            _os.Write(this.lLastLoginTime, 3);
            _os.Write(this.sTableKey, 4);
            _os.Write(this.sTablePassword, 5);
            _os.Write(this.stQQPriviInfo, 6);
        }
    }
}
