/*
 * Holds one player's profile and table state as a JCE struct and converts it to and from the
 * tagged binary stream. WriteTo emits all 42 properties under tags 0 through 41, ReadFrom reads
 * them back under the same tags, and Display prints them by name into a StringBuilder for logging.
 * Tags 0 to 13 are read as required and tags 14 to 41 as optional, so a stream that stops after
 * tag 13 still decodes. Under the JCE convention, the later properties then keep whatever value
 * the instance already holds. The tag numbers are the wire contract: they must match the peer's
 * definition and stay identical across the three methods.
 */
namespace MiniGameClientProto
{
    public sealed class TPlayerInfo : Wup.Jce.JceStruct
    {
        public TPlayerInfo()
        {
        }

        /// <summary>
        /// iUin is a 32-bit int under tag 0, while TPlayerUID and TPlayerRoundInfo carry lUin as a
        /// long; a long above 2147483647 has no int equivalent here.
        /// </summary>
        private int _iUin;
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = (int)value; }
        }

        /// <summary>
        /// String properties start as empty strings rather than null, so WriteTo always has a value
        /// for them, and an optional string missing from the stream reads back as empty on a fresh
        /// instance.
        /// </summary>
        private string _strName = string.Empty;
        public string strName
        {
            get { return _strName; }
            set { _strName = (string)value; }
        }

        /// <summary>
        /// cGaneder is a single byte on the wire under tag 2, so it holds only 0 to 255.
        /// </summary>
        private byte _cGaneder;
        public byte cGaneder
        {
            get { return _cGaneder; }
            set { _cGaneder = (byte)value; }
        }

        /// <summary>
        /// nSeatID, nIconID, nStatus, nWinRate, nEscRate, nViewState and nUidType are 16-bit
        /// shorts, limited to -32768 to 32767.
        /// </summary>
        private short _nSeatID;
        public short nSeatID
        {
            get { return _nSeatID; }
            set { _nSeatID = (short)value; }
        }

        private short _nIconID;
        public short nIconID
        {
            get { return _nIconID; }
            set { _nIconID = (short)value; }
        }

        private int _iPoint;
        public int iPoint
        {
            get { return _iPoint; }
            set { _iPoint = (int)value; }
        }

        private int _iIdentity;
        public int iIdentity
        {
            get { return _iIdentity; }
            set { _iIdentity = (int)value; }
        }

        private short _nStatus;
        public short nStatus
        {
            get { return _nStatus; }
            set { _nStatus = (short)value; }
        }

        private short _nWinRate;
        public short nWinRate
        {
            get { return _nWinRate; }
            set { _nWinRate = (short)value; }
        }

        private short _nEscRate;
        public short nEscRate
        {
            get { return _nEscRate; }
            set { _nEscRate = (short)value; }
        }

        /// <summary>
        /// lMoney is the only 64-bit value among the required tags (it is tag 10); the counters
        /// around it are 32-bit ints.
        /// </summary>
        private long _lMoney;
        public long lMoney
        {
            get { return _lMoney; }
            set { _lMoney = (long)value; }
        }

        /// <summary>
        /// iWinGames, iLossGames and iEqualGames are separate 32-bit counters under tags 11 to 13;
        /// no total is stored, so a caller that wants the number of games played adds the three.
        /// </summary>
        private int _iWinGames;
        public int iWinGames
        {
            get { return _iWinGames; }
            set { _iWinGames = (int)value; }
        }

        private int _iLossGames;
        public int iLossGames
        {
            get { return _iLossGames; }
            set { _iLossGames = (int)value; }
        }

        private int _iEqualGames;
        public int iEqualGames
        {
            get { return _iEqualGames; }
            set { _iEqualGames = (int)value; }
        }

        /// <summary>
        /// strGameData and strGameItem hold lists of bytes, not strings, and have no initializer,
        /// so they are null until set or read; they are the first optional tags, 14 and 15.
        /// </summary>
        public System.Collections.Generic.List<byte> strGameData { get; set; }

        public System.Collections.Generic.List<byte> strGameItem { get; set; }

        private short _nViewState;
        public short nViewState
        {
            get { return _nViewState; }
            set { _nViewState = (short)value; }
        }

        /// <summary>
        /// nUidType defaults to 2, not 0: because tag 17 is optional, reading a stream that lacks
        /// it into a fresh instance leaves nUidType at 2, and WriteTo sends 2 unless a caller
        /// changes it.
        /// </summary>
        private short _nUidType = 2;
        public short nUidType
        {
            get { return _nUidType; }
            set { _nUidType = (short)value; }
        }

        private string _sOpenId = string.Empty;
        public string sOpenId
        {
            get { return _sOpenId; }
            set { _sOpenId = (string)value; }
        }

        private string _sFaceUrl = string.Empty;
        public string sFaceUrl
        {
            get { return _sFaceUrl; }
            set { _sFaceUrl = (string)value; }
        }

        /// <summary>
        /// sngmasterscore, iSNGTimes and iSNGWinnerTimes are optional ints under tags 20 to 22 and
        /// read back as 0 on a fresh instance when absent.
        /// </summary>
        private int _sngmasterscore;
        public int sngmasterscore
        {
            get { return _sngmasterscore; }
            set { _sngmasterscore = (int)value; }
        }

        private int _iSNGTimes;
        public int iSNGTimes
        {
            get { return _iSNGTimes; }
            set { _iSNGTimes = (int)value; }
        }

        private int _iSNGWinnerTimes;
        public int iSNGWinnerTimes
        {
            get { return _iSNGWinnerTimes; }
            set { _iSNGWinnerTimes = (int)value; }
        }

        private int _iVipLevel;
        public int iVipLevel
        {
            get { return _iVipLevel; }
            set { _iVipLevel = (int)value; }
        }

        private int _iVip;
        public int iVip
        {
            get { return _iVip; }
            set { _iVip = (int)value; }
        }

        /// <summary>
        /// bVipBQ, bVipMFBQ and bVipRoom default to true, so an instance written without setting
        /// them sends true, and a stream missing tag 25, 26 or 28 leaves the matching property true
        /// on a fresh instance.
        /// </summary>
        private bool _bVipBQ = true;
        public bool bVipBQ
        {
            get { return _bVipBQ; }
            set { _bVipBQ = (bool)value; }
        }

        private bool _bVipMFBQ = true;
        public bool bVipMFBQ
        {
            get { return _bVipMFBQ; }
            set { _bVipMFBQ = (bool)value; }
        }

        private long _lCharmValue;
        public long lCharmValue
        {
            get { return _lCharmValue; }
            set { _lCharmValue = (long)value; }
        }

        private bool _bVipRoom = true;
        public bool bVipRoom
        {
            get { return _bVipRoom; }
            set { _bVipRoom = (bool)value; }
        }

        /// <summary>
        /// avatarInfo is serialized as a nested struct under optional tag 29 and has no
        /// initializer, so it starts null.
        /// </summary>
        public UserAvatarInfo avatarInfo { get; set; }

        /// <summary>
        /// The fields under tags 30 to 41 are ints, not bools, so the stream carries whatever
        /// integer the sender sets; nothing here limits them to 0 or 1.
        /// </summary>
        private int _is_blue_vip;
        public int is_blue_vip
        {
            get { return _is_blue_vip; }
            set { _is_blue_vip = (int)value; }
        }

        private int _is_blue_year_vip;
        public int is_blue_year_vip
        {
            get { return _is_blue_year_vip; }
            set { _is_blue_year_vip = (int)value; }
        }

        private int _blue_vip_level;
        public int blue_vip_level
        {
            get { return _blue_vip_level; }
            set { _blue_vip_level = (int)value; }
        }

        private int _is_super_blue_vip;
        public int is_super_blue_vip
        {
            get { return _is_super_blue_vip; }
            set { _is_super_blue_vip = (int)value; }
        }

        /// <summary>
        /// sClientIp and sEncodeUin are plain strings on the wire under tags 34 and 35; no format
        /// is checked here.
        /// </summary>
        private string _sClientIp = string.Empty;
        public string sClientIp
        {
            get { return _sClientIp; }
            set { _sClientIp = (string)value; }
        }

        private string _sEncodeUin = string.Empty;
        public string sEncodeUin
        {
            get { return _sEncodeUin; }
            set { _sEncodeUin = (string)value; }
        }

        private int _is_yellow;
        public int is_yellow
        {
            get { return _is_yellow; }
            set { _is_yellow = (int)value; }
        }

        private int _is_year_yellow;
        public int is_year_yellow
        {
            get { return _is_year_yellow; }
            set { _is_year_yellow = (int)value; }
        }

        private int _yellow_level;
        public int yellow_level
        {
            get { return _yellow_level; }
            set { _yellow_level = (int)value; }
        }

        private int _is_high_yellow;
        public int is_high_yellow
        {
            get { return _is_high_yellow; }
            set { _is_high_yellow = (int)value; }
        }

        private int _is_gamevip_yellow;
        public int is_gamevip_yellow
        {
            get { return _is_gamevip_yellow; }
            set { _is_gamevip_yellow = (int)value; }
        }

        private int _iQQVipFlag;
        public int iQQVipFlag
        {
            get { return _iQQVipFlag; }
            set { _iQQVipFlag = (int)value; }
        }

        /// <summary>
        /// Writes all 42 properties in tag order from 0 to 41, the optional ones included, so each
        /// message carries the full profile; the tags must match ReadFrom below and the peer's
        /// definition.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iUin, 0);
            _os.Write(this.strName, 1);
            _os.Write(this.cGaneder, 2);
            _os.Write(this.nSeatID, 3);
            _os.Write(this.nIconID, 4);
            _os.Write(this.iPoint, 5);
            _os.Write(this.iIdentity, 6);
            _os.Write(this.nStatus, 7);
            _os.Write(this.nWinRate, 8);
            _os.Write(this.nEscRate, 9);
            _os.Write(this.lMoney, 10);
            _os.Write(this.iWinGames, 11);
            _os.Write(this.iLossGames, 12);
            _os.Write(this.iEqualGames, 13);
            _os.Write(this.strGameData, 14);
            _os.Write(this.strGameItem, 15);
            _os.Write(this.nViewState, 16);
            _os.Write(this.nUidType, 17);
            _os.Write(this.sOpenId, 18);
            _os.Write(this.sFaceUrl, 19);
            _os.Write(this.sngmasterscore, 20);
            _os.Write(this.iSNGTimes, 21);
            _os.Write(this.iSNGWinnerTimes, 22);
            _os.Write(this.iVipLevel, 23);
            _os.Write(this.iVip, 24);
            _os.Write(this.bVipBQ, 25);
            _os.Write(this.bVipMFBQ, 26);
            _os.Write(this.lCharmValue, 27);
            _os.Write(this.bVipRoom, 28);
            _os.Write(this.avatarInfo, 29);
            _os.Write(this.is_blue_vip, 30);
            _os.Write(this.is_blue_year_vip, 31);
            _os.Write(this.blue_vip_level, 32);
            _os.Write(this.is_super_blue_vip, 33);
            _os.Write(this.sClientIp, 34);
            _os.Write(this.sEncodeUin, 35);
            _os.Write(this.is_yellow, 36);
            _os.Write(this.is_year_yellow, 37);
            _os.Write(this.yellow_level, 38);
            _os.Write(this.is_high_yellow, 39);
            _os.Write(this.is_gamevip_yellow, 40);
            _os.Write(this.iQQVipFlag, 41);
        }

        /// <summary>
        /// Tags 0 to 13 are read with the required flag set; under the JCE convention a stream that
        /// lacks any of them makes the read fail, so senders must always supply these 14 fields.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iUin = (int)_is.Read(this.iUin, 0, true);
            this.strName = (string)_is.Read(this.strName, 1, true);
            this.cGaneder = (byte)_is.Read(this.cGaneder, 2, true);
            this.nSeatID = (short)_is.Read(this.nSeatID, 3, true);
            this.nIconID = (short)_is.Read(this.nIconID, 4, true);
            this.iPoint = (int)_is.Read(this.iPoint, 5, true);
            this.iIdentity = (int)_is.Read(this.iIdentity, 6, true);
            this.nStatus = (short)_is.Read(this.nStatus, 7, true);
            this.nWinRate = (short)_is.Read(this.nWinRate, 8, true);
            this.nEscRate = (short)_is.Read(this.nEscRate, 9, true);
            this.lMoney = (long)_is.Read(this.lMoney, 10, true);
            this.iWinGames = (int)_is.Read(this.iWinGames, 11, true);
            this.iLossGames = (int)_is.Read(this.iLossGames, 12, true);
            this.iEqualGames = (int)_is.Read(this.iEqualGames, 13, true);
            // From here on every tag is optional: each Read receives the current value and returns
            // it when the tag is absent, so the instance's defaults or earlier contents survive.
            // Reusing an instance across reads can therefore carry values over from a previous
            // message.
            this.strGameData = (System.Collections.Generic.List<byte>)_is.Read(this.strGameData, 14, false);
            this.strGameItem = (System.Collections.Generic.List<byte>)_is.Read(this.strGameItem, 15, false);
            this.nViewState = (short)_is.Read(this.nViewState, 16, false);
            // Worked case: a fresh TPlayerInfo reading a stream that ends after tag 16 keeps
            // nUidType at its default of 2 and sOpenId as an empty string.
            this.nUidType = (short)_is.Read(this.nUidType, 17, false);
            this.sOpenId = (string)_is.Read(this.sOpenId, 18, false);
            this.sFaceUrl = (string)_is.Read(this.sFaceUrl, 19, false);
            this.sngmasterscore = (int)_is.Read(this.sngmasterscore, 20, false);
            this.iSNGTimes = (int)_is.Read(this.iSNGTimes, 21, false);
            this.iSNGWinnerTimes = (int)_is.Read(this.iSNGWinnerTimes, 22, false);
            this.iVipLevel = (int)_is.Read(this.iVipLevel, 23, false);
            this.iVip = (int)_is.Read(this.iVip, 24, false);
            this.bVipBQ = (bool)_is.Read(this.bVipBQ, 25, false);
            this.bVipMFBQ = (bool)_is.Read(this.bVipMFBQ, 26, false);
            this.lCharmValue = (long)_is.Read(this.lCharmValue, 27, false);
            this.bVipRoom = (bool)_is.Read(this.bVipRoom, 28, false);
            this.avatarInfo = (UserAvatarInfo)_is.Read(this.avatarInfo, 29, false);
            this.is_blue_vip = (int)_is.Read(this.is_blue_vip, 30, false);
            this.is_blue_year_vip = (int)_is.Read(this.is_blue_year_vip, 31, false);
            this.blue_vip_level = (int)_is.Read(this.blue_vip_level, 32, false);
            this.is_super_blue_vip = (int)_is.Read(this.is_super_blue_vip, 33, false);
            this.sClientIp = (string)_is.Read(this.sClientIp, 34, false);
            this.sEncodeUin = (string)_is.Read(this.sEncodeUin, 35, false);
            this.is_yellow = (int)_is.Read(this.is_yellow, 36, false);
            this.is_year_yellow = (int)_is.Read(this.is_year_yellow, 37, false);
            this.yellow_level = (int)_is.Read(this.yellow_level, 38, false);
            this.is_high_yellow = (int)_is.Read(this.is_high_yellow, 39, false);
            this.is_gamevip_yellow = (int)_is.Read(this.is_gamevip_yellow, 40, false);
            // Tag 41 is the last one requested, so any higher tags in the stream are not read into
            // this object.
            this.iQQVipFlag = (int)_is.Read(this.iQQVipFlag, 41, false);
        }

        /// <summary>
        /// Prints the 42 properties in tag order under their own names through JceDisplayer, at the
        /// given nesting level; this is a logging aid with no effect on the wire format.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.iUin, "iUin");
            _jd.Display(this.strName, "strName");
            _jd.Display(this.cGaneder, "cGaneder");
            _jd.Display(this.nSeatID, "nSeatID");
            _jd.Display(this.nIconID, "nIconID");
            _jd.Display(this.iPoint, "iPoint");
            _jd.Display(this.iIdentity, "iIdentity");
            _jd.Display(this.nStatus, "nStatus");
            _jd.Display(this.nWinRate, "nWinRate");
            _jd.Display(this.nEscRate, "nEscRate");
            _jd.Display(this.lMoney, "lMoney");
            _jd.Display(this.iWinGames, "iWinGames");
            _jd.Display(this.iLossGames, "iLossGames");
            _jd.Display(this.iEqualGames, "iEqualGames");
            _jd.Display(this.strGameData, "strGameData");
            _jd.Display(this.strGameItem, "strGameItem");
            _jd.Display(this.nViewState, "nViewState");
            _jd.Display(this.nUidType, "nUidType");
            _jd.Display(this.sOpenId, "sOpenId");
            _jd.Display(this.sFaceUrl, "sFaceUrl");
            _jd.Display(this.sngmasterscore, "sngmasterscore");
            _jd.Display(this.iSNGTimes, "iSNGTimes");
            _jd.Display(this.iSNGWinnerTimes, "iSNGWinnerTimes");
            _jd.Display(this.iVipLevel, "iVipLevel");
            _jd.Display(this.iVip, "iVip");
            _jd.Display(this.bVipBQ, "bVipBQ");
            _jd.Display(this.bVipMFBQ, "bVipMFBQ");
            _jd.Display(this.lCharmValue, "lCharmValue");
            _jd.Display(this.bVipRoom, "bVipRoom");
            _jd.Display(this.avatarInfo, "avatarInfo");
            _jd.Display(this.is_blue_vip, "is_blue_vip");
            _jd.Display(this.is_blue_year_vip, "is_blue_year_vip");
            _jd.Display(this.blue_vip_level, "blue_vip_level");
            _jd.Display(this.is_super_blue_vip, "is_super_blue_vip");
            _jd.Display(this.sClientIp, "sClientIp");
            _jd.Display(this.sEncodeUin, "sEncodeUin");
            _jd.Display(this.is_yellow, "is_yellow");
            _jd.Display(this.is_year_yellow, "is_year_yellow");
            _jd.Display(this.yellow_level, "yellow_level");
            _jd.Display(this.is_high_yellow, "is_high_yellow");
            _jd.Display(this.is_gamevip_yellow, "is_gamevip_yellow");
            _jd.Display(this.iQQVipFlag, "iQQVipFlag");
        }
    }
}
