/*
 * Describes one friend entry under tags 0 to 11: a nested profile, a coin balance, two short state
 * codes, a state string, a login time, two table strings, a weekly coin figure, a rank index, a
 * gift id and a nested TQQPriviInfo. Tags 0 to 5 are required on read and tags 6 to 11 are
 * optional, so a payload may end after tag 5. Display, ReadFrom and WriteTo all walk the fields in
 * tag order, which is not the order in which the properties are declared. Both nested structs read
 * and write themselves through the stream.
 */
namespace FriendsTopProto
{
    using UserProfileClient;
    using Wup.Jce;
    using System.Text;

    public sealed class TFriendRichInfo : JceStruct
    {
        private long _lCoinBallance;
        private long _lLastLoginTime;
        private string _sGameStateData = "";
        /// <summary>
        /// sTableKey and sTablePassword start empty and sit at the optional tags 6 and 7.
        /// </summary>
        private string _sTableKey = "";
        private string _sTablePassword = "";
        /// <summary>
        /// eFriGameState and eHaveSendCoin are held as shorts and are required on read at tags 2
        /// and 3.
        /// </summary>
        private short _eFriGameState;
        private short _eHaveSendCoin;
        private long _lWeekWinCoin;
        private int _iRankIdx;
        private long _lGiftID;

        public TFriendRichInfo()
        {
        }

        /// <summary>
        /// TUserProfile here resolves through this file's using directives, which import
        /// UserProfileClient but not FriendGiftProto, so it is not the FriendGiftProto type of the
        /// same name. It starts null until ReadFrom or an assignment fills it.
        /// </summary>
        public TUserProfile stProfile { get; set; }

        public long lCoinBallance
        {
            get
            {
                return this._lCoinBallance;
            }
            set
            {
                this._lCoinBallance = value;
            }
        }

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

        public short eHaveSendCoin
        {
            get
            {
                return this._eHaveSendCoin;
            }
            set
            {
                this._eHaveSendCoin = value;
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

        /// <summary>
        /// Declared after sGameStateData, yet carried at tag 5, after that field's tag 4; the tag,
        /// not the declaration order, fixes the position on the wire.
        /// </summary>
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

        public long lWeekWinCoin
        {
            get
            {
                return this._lWeekWinCoin;
            }
            set
            {
                this._lWeekWinCoin = value;
            }
        }

        public int iRankIdx
        {
            get
            {
                return this._iRankIdx;
            }
            set
            {
                this._iRankIdx = value;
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

        /// <summary>
        /// Starts null and is read from the optional tag 11, so it stays null when a payload omits
        /// that tag, unless the instance already held a value.
        /// </summary>
        public TQQPriviInfo stQQPriviInfo { get; set; }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display<TUserProfile>(this.stProfile, "stProfile");
            displayer.Display(this.lCoinBallance, "lCoinBallance");
            displayer.Display(this.eFriGameState, "eFriGameState");
            displayer.Display(this.eHaveSendCoin, "eHaveSendCoin");
            displayer.Display(this.sGameStateData, "sGameStateData");
            displayer.Display(this.lLastLoginTime, "lLastLoginTime");
            displayer.Display(this.sTableKey, "sTableKey");
            displayer.Display(this.sTablePassword, "sTablePassword");
            displayer.Display(this.lWeekWinCoin, "lWeekWinCoin");
            displayer.Display(this.iRankIdx, "iRankIdx");
            displayer.Display(this.lGiftID, "lGiftID");
            displayer.Display<TQQPriviInfo>(this.stQQPriviInfo, "stQQPriviInfo");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.stProfile = (TUserProfile)_is.Read<TUserProfile>(this.stProfile, 0, true);
            this.lCoinBallance = _is.Read(this.lCoinBallance, 1, true);
            this.eFriGameState = _is.Read(this.eFriGameState, 2, true);
            this.eHaveSendCoin = _is.Read(this.eHaveSendCoin, 3, true);
            this.sGameStateData = _is.Read(this.sGameStateData, 4, true);
            this.lLastLoginTime = _is.Read(this.lLastLoginTime, 5, true);
            // From tag 6 on, reads are optional: each missing tag leaves the value passed in, so a
            // fresh instance keeps its empty strings and zeros.
            this.sTableKey = _is.Read(this.sTableKey, 6, false);
            this.sTablePassword = _is.Read(this.sTablePassword, 7, false);
            this.lWeekWinCoin = _is.Read(this.lWeekWinCoin, 8, false);
            this.iRankIdx = _is.Read(this.iRankIdx, 9, false);
            this.lGiftID = _is.Read(this.lGiftID, 10, false);
            this.stQQPriviInfo = (TQQPriviInfo)_is.Read<TQQPriviInfo>(this.stQQPriviInfo, 11, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Every field is written in tag order from 0 to 11, including the fields at the
            // optional tags 6 to 11.
            _os.Write(this.stProfile, 0);
            _os.Write(this.lCoinBallance, 1);
            _os.Write(this.eFriGameState, 2);
            _os.Write(this.eHaveSendCoin, 3);
            _os.Write(this.sGameStateData, 4);
            _os.Write(this.lLastLoginTime, 5);
            _os.Write(this.sTableKey, 6);
            _os.Write(this.sTablePassword, 7);
            _os.Write(this.lWeekWinCoin, 8);
            _os.Write(this.iRankIdx, 9);
            _os.Write(this.lGiftID, 10);
            _os.Write(this.stQQPriviInfo, 11);
        }
    }
}
