/*
 * Defines the Jce-encoded message structs for the poker mini game's HTTP traffic: friend ranking
 * entries with a request and a reply, a user identity, a detailed player record, an achievement
 * record and a start/count request for gift lists. Each struct maps its properties to fixed
 * numeric tags in WriteTo, reads them back by the same tags in ReadFrom, and prints them as
 * labeled text in Display. TUIUserRankingRsp nests a list of TUIRankingFriendsInfo, and
 * TUserGameInfo nests a TUid, so the library encodes and decodes those inner values by their own
 * tag rules. On read, a required tag must be present in the payload. An optional tag that is
 * absent keeps the property's current value.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;
using MiniGameProtoTexas;
using UserProfileClient;

namespace MiniGameHttpProto
{
	// 在线好友信息
	public sealed class TUIRankingFriendsInfo : JceStruct
	{
		/// <summary>
		/// Leaves every field at its initializer: strings empty, numbers zero, bHasFollower false
		/// and stProfile null until it is assigned or read.
		/// </summary>
		public TUIRankingFriendsInfo ()
		{
		}
		
		/// <summary>
		/// Nested profile struct at tag 0. It starts null, unlike the string fields here, which
		/// start as empty strings.
		/// </summary>
		public TUserProfile stProfile { get; set; }
		
		private short _eFriGameState = default(short);
		public short eFriGameState {
			get { return _eFriGameState; }
			set { _eFriGameState = value; }
		}
		
		private string _sGameStateData = string.Empty;
		public string sGameStateData {
			get { return _sGameStateData; }
			set { _sGameStateData = value; }
		}
		
		private int _iLastLoginTime = default(int);
		public int iLastLoginTime {
			get { return _iLastLoginTime; }
			set { _iLastLoginTime = value; }
		}
		
		private long _uiAvatarId = default(long);
		public long uiAvatarId {
			get { return _uiAvatarId; }
			set { _uiAvatarId = value; }
		}
		
		private string _sTableKey = string.Empty;
		public string sTableKey {
			get { return _sTableKey; }
			set { _sTableKey = value; }
		}
		
		private string _sTablePassword = string.Empty;
		public string sTablePassword {
			get { return _sTablePassword; }
			set { _sTablePassword = value; }
		}
		
		private long _lCoinBallance = default(long);
		public long lCoinBallance {
			get { return _lCoinBallance; }
			set { _lCoinBallance = value; }
		}
		
		private long _lZhanJiValue = default(long);
		public long lZhanJiValue {
			get { return _lZhanJiValue; }
			set { _lZhanJiValue = value; }
		}
		
		private bool _bHasFollower = default(bool);
		public bool bHasFollower {
			get { return _bHasFollower; }
			set { _bHasFollower = value; }
		}
		
		/// <summary>
		/// Emits each property under a fixed tag, 0 to 9, in ascending order. The peer matches
		/// values by tag number, so renumbering or reusing a tag breaks compatibility with data
		/// already encoded under these numbers.
		/// </summary>
		public override void WriteTo (JceOutputStream _os)
		{
			_os.Write (stProfile, 0);
			_os.Write (eFriGameState, 1);
			_os.Write (sGameStateData, 2);
			_os.Write (iLastLoginTime, 3);
			_os.Write (uiAvatarId, 4);
			_os.Write (sTableKey, 5);
			_os.Write (sTablePassword, 6);
			_os.Write (lCoinBallance, 7);
			_os.Write (lZhanJiValue, 8);
			_os.Write (bHasFollower, 9);
		}
		
		/// <summary>
		/// Reads the same ten tags back, all marked required. Each Read receives the current value,
		/// which tells the library what type to decode, and the boxed result is cast back to the
		/// property type. String reads use a string-returning overload, so they need no cast.
		/// </summary>
		public override void ReadFrom (JceInputStream _is)
		{
			// The nested profile is decoded by TUserProfile's own tag layout, then cast back from
			// object.
			stProfile = (TUserProfile)_is.Read (stProfile, 0, true);
			eFriGameState = (short)_is.Read (eFriGameState, 1, true);
			sGameStateData = _is.Read (sGameStateData, 2, true);
			iLastLoginTime = (int)_is.Read (iLastLoginTime, 3, true);
			uiAvatarId = (long)_is.Read (uiAvatarId, 4, true);
			sTableKey = _is.Read (sTableKey, 5, true);
			sTablePassword = _is.Read (sTablePassword, 6, true);
			lCoinBallance = (long)_is.Read (lCoinBallance, 7, true);
			lZhanJiValue = (long)_is.Read (lZhanJiValue, 8, true);
			bHasFollower = (bool)_is.Read (bHasFollower, 9, true);
		}
		
		/// <summary>
		/// Appends a readable dump of every field, labeled with its name, through a JceDisplayer at
		/// the given nesting level. It only writes text into the StringBuilder and has no effect on
		/// the wire format.
		/// </summary>
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (stProfile, "stProfile");
			_ds.Display (eFriGameState, "eFriGameState");
			_ds.Display (sGameStateData, "sGameStateData");
			_ds.Display (iLastLoginTime, "iLastLoginTime");
			_ds.Display (uiAvatarId, "uiAvatarId");
			_ds.Display (sTableKey, "sTableKey");
			_ds.Display (sTablePassword, "sTablePassword");
			_ds.Display (lCoinBallance, "lCoinBallance");
			_ds.Display (lZhanJiValue, "lZhanJiValue");
			_ds.Display (bHasFollower, "bHasFollower");
		}
	}

	// 排行榜请求
	public sealed class TUIUserRankingReq : JceStruct
	{
		public TUIUserRankingReq ()
		{
		}
		
		private int _iBeginIdx = default(int);
		public int iBeginIdx {
			get { return _iBeginIdx; }
			set { _iBeginIdx = value; }
		}
		
		private int _iCount = default(int);
		public int iCount {
			get { return _iCount; }
			set { _iCount = value; }
		}
		
		/// <summary>
		/// Writes the start index at tag 0 and the count at tag 1. TUserInterfaceGiftListReq uses
		/// the same tags and types, so both structs produce identical bytes for equal values.
		/// </summary>
		public override void WriteTo (JceOutputStream _os)
		{
			_os.Write (iBeginIdx, 0);
			_os.Write (iCount, 1);
		}
		
		/// <summary>
		/// Both tags are read as required. A missing one therefore does not quietly fall back to
		/// the zero the fields start with, as an optional tag would.
		/// </summary>
		public override void ReadFrom (JceInputStream _is)
		{
			iBeginIdx = (int)_is.Read (iBeginIdx, 0, true);
			iCount = (int)_is.Read (iCount, 1, true);
		}
		
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (iBeginIdx, "iBeginIdx");
			_ds.Display (iCount, "iCount");
		}
	}
	
	// 排行榜返回
	public sealed class TUIUserRankingRsp : JceStruct
	{
		public TUIUserRankingRsp ()
		{
		}
		
		private int _iResult = default(int);
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		/// <summary>
		/// Friend entries at tag 1, each encoded with TUIRankingFriendsInfo's tags 0 to 9. The
		/// property starts null.
		/// </summary>
		public List<TUIRankingFriendsInfo> vecFriendsList { get; set; }
		
		/// <summary>
		/// Carried as its own tag rather than taken from vecFriendsList.Count, so its value is
		/// independent of the number of entries in this reply.
		/// </summary>
		private int _iFriendListFullSize = default(int);
		public int iFriendListFullSize {
			get { return _iFriendListFullSize; }
			set { _iFriendListFullSize = value; }
		}
		
		public override void WriteTo (JceOutputStream _os)
		{
			_os.Write (iResult, 0);
			// The list goes out as one tagged value, and its elements follow
			// TUIRankingFriendsInfo's WriteTo layout.
			_os.Write (vecFriendsList, 1);
			_os.Write (iFriendListFullSize, 2);
		}
		
		/// <summary>
		/// Decodes iResult, the list and the size in tag order 0, 1, 2, all required. The list read
		/// yields an object that is cast back to List&lt;TUIRankingFriendsInfo&gt;.
		/// </summary>
		public override void ReadFrom (JceInputStream _is)
		{
			iResult = (int)_is.Read (iResult, 0, true);
			vecFriendsList = (List<TUIRankingFriendsInfo>)_is.Read (vecFriendsList, 1, true);
			iFriendListFullSize = (int)_is.Read (iFriendListFullSize, 2, true);
		}
		
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (iResult, "iResult");
			_ds.Display (vecFriendsList, "vecFriendsList");
			_ds.Display (iFriendListFullSize, "iFriendListFullSize");
		}
	}
	
	/// <summary>
	/// Identity record that TUserGameInfo nests at tag 0. Only its last tag is optional on read.
	/// </summary>
	public sealed class TUid : JceStruct
	{
		public TUid ()
		{
		}
		
		private short _nUidType = default(short);
		public short nUidType {
			get { return _nUidType; }
			set { _nUidType = value; }
		}
		
		private long _lUin = default(long);
		public long lUin {
			get { return _lUin; }
			set { _lUin = value; }
		}
		
		private string _sOpenId = string.Empty;
		public string sOpenId {
			get { return _sOpenId; }
			set { _sOpenId = value; }
		}
		
		private string _sToken = string.Empty;
		public string sToken {
			get { return _sToken; }
			set { _sToken = value; }
		}
		
		private short _nGameId = default(short);
		public short nGameId {
			get { return _nGameId; }
			set { _nGameId = value; }
		}
		
		public override void WriteTo (JceOutputStream _os)
		{
			// nGameId is always written at tag 4, even though ReadFrom accepts payloads that lack
			// it.
			_os.Write (nUidType, 0);
			_os.Write (lUin, 1);
			_os.Write (sOpenId, 2);
			_os.Write (sToken, 3);
			_os.Write (nGameId, 4);
		}
		
		public override void ReadFrom (JceInputStream _is)
		{
			nUidType = (short)_is.Read (nUidType, 0, true);
			lUin = (long)_is.Read (lUin, 1, true);
			sOpenId = _is.Read (sOpenId, 2, true);
			sToken = _is.Read (sToken, 3, true);
			// Tag 4 is the only optional read in this struct. When the payload has no tag 4, Read
			// hands back the value passed in, so nGameId stays at its current value, which is 0 on
			// a fresh instance.
			nGameId = (short)_is.Read (nGameId, 4, false);
		}
		
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (nUidType, "nUidType");
			_ds.Display (lUin, "lUin");
			_ds.Display (sOpenId, "sOpenId");
			_ds.Display (sToken, "sToken");
			_ds.Display (nGameId, "nGameId");
		}
	}
	
	/// <summary>
	/// Player record with 55 tagged properties, tags 0 through 54. Tags 0 to 12 are required on
	/// read, and 13 onward are optional.
	/// </summary>
	public sealed class TUserGameInfo : JceStruct
	{
		public TUserGameInfo ()
		{
		}
		
		/// <summary>
		/// Nested TUid at tag 0, the first required tag. It starts null until assigned or decoded.
		/// </summary>
		public TUid uid { get; set; }
		
		private string _strName = string.Empty;
		public string strName {
			get { return _strName; }
			set { _strName = value; }
		}
		
		private byte _cGaneder = default(byte);
		public byte cGaneder {
			get { return _cGaneder; }
			set { _cGaneder = value; }
		}
		
		private byte _cAge = default(byte);
		public byte cAge {
			get { return _cAge; }
			set { _cAge = value; }
		}
		
		private int _iScore = default(int);
		public int iScore {
			get { return _iScore; }
			set { _iScore = value; }
		}
		
		private int _iIdentity = default(int);
		public int iIdentity {
			get { return _iIdentity; }
			set { _iIdentity = value; }
		}
		
		private short _nWinRate = default(short);
		public short nWinRate {
			get { return _nWinRate; }
			set { _nWinRate = value; }
		}
		
		private short _nEscRate = default(short);
		public short nEscRate {
			get { return _nEscRate; }
			set { _nEscRate = value; }
		}
		
		private long _lMoney = default(long);
		public long lMoney {
			get { return _lMoney; }
			set { _lMoney = value; }
		}
		
		private int _iWinGames = default(int);
		public int iWinGames {
			get { return _iWinGames; }
			set { _iWinGames = value; }
		}
		
		private int _iLossGames = default(int);
		public int iLossGames {
			get { return _iLossGames; }
			set { _iLossGames = value; }
		}
		
		private int _iEqualGames = default(int);
		public int iEqualGames {
			get { return _iEqualGames; }
			set { _iEqualGames = value; }
		}
		
		private string _strGameData = string.Empty;
		public string strGameData {
			get { return _strGameData; }
			set { _strGameData = value; }
		}
		
		private long _lWeekWin = default(long);
		public long lWeekWin {
			get { return _lWeekWin; }
			set { _lWeekWin = value; }
		}
		
		private int _iWeekWinRank = default(int);
		public int iWeekWinRank {
			get { return _iWeekWinRank; }
			set { _iWeekWinRank = value; }
		}
		
		private long _lDayMaxWin = default(long);
		public long lDayMaxWin {
			get { return _lDayMaxWin; }
			set { _lDayMaxWin = value; }
		}
		
		private int _iDayMaxWinRank = default(int);
		public int iDayMaxWinRank {
			get { return _iDayMaxWinRank; }
			set { _iDayMaxWinRank = value; }
		}
		
		private string _sFaceUrl = string.Empty;
		public string sFaceUrl {
			get { return _sFaceUrl; }
			set { _sFaceUrl = value; }
		}
		
		private int _iVipLevel = default(int);
		public int iVipLevel {
			get { return _iVipLevel; }
			set { _iVipLevel = value; }
		}
		
		/// <summary>
		/// Separate from iVipLevel at tag 18. The two are encoded and decoded independently, and
		/// nothing here keeps them in step.
		/// </summary>
		private int _vip_level = default(int);
		public int vip_level {
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		
		private long _vip_deadline = default(long);
		public long vip_deadline {
			get { return _vip_deadline; }
			set { _vip_deadline = value; }
		}
		
		private long _lCharmValue = default(long);
		public long lCharmValue {
			get { return _lCharmValue; }
			set { _lCharmValue = value; }
		}
		
		/// <summary>
		/// bVipBQ, bVipMFBQ and bVipRoom start true rather than false. Their tags, 22 to 24, are
		/// optional, so on a fresh instance they stay true when a payload omits them.
		/// </summary>
		private bool _bVipBQ = true;
		public bool bVipBQ {
			get { return _bVipBQ; }
			set { _bVipBQ = value; }
		}
		
		private bool _bVipMFBQ = true;
		public bool bVipMFBQ {
			get { return _bVipMFBQ; }
			set { _bVipMFBQ = value; }
		}
		
		private bool _bVipRoom = true;
		public bool bVipRoom {
			get { return _bVipRoom; }
			set { _bVipRoom = value; }
		}
		
		/// <summary>
		/// Reference-typed like the properties at tags 48 to 51 and 54. All of these start null.
		/// </summary>
		public UserAvatarInfo avatarInfo { get; set; }
		
		private int _blue_vip_level = default(int);
		public int blue_vip_level {
			get { return _blue_vip_level; }
			set { _blue_vip_level = value; }
		}
		
		private int _is_blue_year_vip = default(int);
		public int is_blue_year_vip {
			get { return _is_blue_year_vip; }
			set { _is_blue_year_vip = value; }
		}
		
		private int _is_super_blue_vip = default(int);
		public int is_super_blue_vip {
			get { return _is_super_blue_vip; }
			set { _is_super_blue_vip = value; }
		}
		
		private long _uRegisterTime = default(long);
		public long uRegisterTime {
			get { return _uRegisterTime; }
			set { _uRegisterTime = value; }
		}
		
		private int _is_blue_vip = default(int);
		public int is_blue_vip {
			get { return _is_blue_vip; }
			set { _is_blue_vip = value; }
		}
		
		private long _lDiamondsNum = default(long);
		public long lDiamondsNum {
			get { return _lDiamondsNum; }
			set { _lDiamondsNum = value; }
		}
		
		private int _iTotalGames = default(int);
		public int iTotalGames {
			get { return _iTotalGames; }
			set { _iTotalGames = value; }
		}
		
		private int _iCardType = default(int);
		public int iCardType {
			get { return _iCardType; }
			set { _iCardType = value; }
		}
		
		private int _is_yellow = default(int);
		public int is_yellow {
			get { return _is_yellow; }
			set { _is_yellow = value; }
		}
		
		private int _is_year_yellow = default(int);
		public int is_year_yellow {
			get { return _is_year_yellow; }
			set { _is_year_yellow = value; }
		}
		
		private int _yellow_level = default(int);
		public int yellow_level {
			get { return _yellow_level; }
			set { _yellow_level = value; }
		}
		
		private int _is_high_yellow = default(int);
		public int is_high_yellow {
			get { return _is_high_yellow; }
			set { _is_high_yellow = value; }
		}
		
		private int _is_gamevip_yellow = default(int);
		public int is_gamevip_yellow {
			get { return _is_gamevip_yellow; }
			set { _is_gamevip_yellow = value; }
		}
		
		private int _iQQVIPFlag = default(int);
		public int iQQVIPFlag {
			get { return _iQQVIPFlag; }
			set { _iQQVIPFlag = value; }
		}
		
		private int _iShowdown = default(int);
		public int iShowdown {
			get { return _iShowdown; }
			set { _iShowdown = value; }
		}
		
		private int _iVpip = default(int);
		public int iVpip {
			get { return _iVpip; }
			set { _iVpip = value; }
		}
		
		/// <summary>
		/// Stored at tag 42, apart from iVpip at tag 41. Neither value is derived from the other in
		/// this code.
		/// </summary>
		private int _iVolPutInPot = default(int);
		public int iVolPutInPot {
			get { return _iVolPutInPot; }
			set { _iVolPutInPot = value; }
		}
		
		private int _iPreFlopRaise = default(int);
		public int iPreFlopRaise {
			get { return _iPreFlopRaise; }
			set { _iPreFlopRaise = value; }
		}
		
		private int _iContinueBetting = default(int);
		public int iContinueBetting {
			get { return _iContinueBetting; }
			set { _iContinueBetting = value; }
		}
		
		private int _iWentToShowDown = default(int);
		public int iWentToShowDown {
			get { return _iWentToShowDown; }
			set { _iWentToShowDown = value; }
		}
		
		private int _iCall = default(int);
		public int iCall {
			get { return _iCall; }
			set { _iCall = value; }
		}
		
		private int _iRaise = default(int);
		public int iRaise {
			get { return _iRaise; }
			set { _iRaise = value; }
		}
		
		/// <summary>
		/// From here, the nested structs and lists at tags 48 to 51 start null. vecMsgGameData at
		/// tag 50 is carried as a list of bytes, not as a string.
		/// </summary>
		public AllinDataInfo AllinData { get; set; }
		
		public List<HandCardInfo> vecHandCardData { get; set; }
		
		public List<byte> vecMsgGameData { get; set; }
		
		public TOpenPlatProfile stUserProfile { get; set; }
		
		private int _iTotalBillNum = default(int);
		public int iTotalBillNum {
			get { return _iTotalBillNum; }
			set { _iTotalBillNum = value; }
		}
		
		private long _lSingleBoardMaxiProfit = default(long);
		public long lSingleBoardMaxiProfit {
			get { return _lSingleBoardMaxiProfit; }
			set { _lSingleBoardMaxiProfit = value; }
		}
		
		public TPlayerInfoExt stInfoExt { get; set; }
		
		/// <summary>
		/// Writes every property in ascending tag order, 0 to 54, including the ones the reader
		/// treats as optional. Any new property needs a fresh tag above 54.
		/// </summary>
		public override void WriteTo (JceOutputStream _os)
		{
			_os.Write (uid, 0);
			_os.Write (strName, 1);
			_os.Write (cGaneder, 2);
			_os.Write (cAge, 3);
			_os.Write (iScore, 4);
			_os.Write (iIdentity, 5);
			_os.Write (nWinRate, 6);
			_os.Write (nEscRate, 7);
			_os.Write (lMoney, 8);
			_os.Write (iWinGames, 9);
			_os.Write (iLossGames, 10);
			_os.Write (iEqualGames, 11);
			_os.Write (strGameData, 12);
			_os.Write (lWeekWin, 13);
			_os.Write (iWeekWinRank, 14);
			_os.Write (lDayMaxWin, 15);
			_os.Write (iDayMaxWinRank, 16);
			_os.Write (sFaceUrl, 17);
			_os.Write (iVipLevel, 18);
			_os.Write (vip_level, 19);
			_os.Write (vip_deadline, 20);
			_os.Write (lCharmValue, 21);
			_os.Write (bVipBQ, 22);
			_os.Write (bVipMFBQ, 23);
			_os.Write (bVipRoom, 24);
			_os.Write (avatarInfo, 25);
			_os.Write (blue_vip_level, 26);
			_os.Write (is_blue_year_vip, 27);
			_os.Write (is_super_blue_vip, 28);
			_os.Write (uRegisterTime, 29);
			_os.Write (is_blue_vip, 30);
			_os.Write (lDiamondsNum, 31);
			_os.Write (iTotalGames, 32);
			_os.Write (iCardType, 33);
			_os.Write (is_yellow, 34);
			_os.Write (is_year_yellow, 35);
			_os.Write (yellow_level, 36);
			_os.Write (is_high_yellow, 37);
			_os.Write (is_gamevip_yellow, 38);
			_os.Write (iQQVIPFlag, 39);
			_os.Write (iShowdown, 40);
			_os.Write (iVpip, 41);
			_os.Write (iVolPutInPot, 42);
			_os.Write (iPreFlopRaise, 43);
			_os.Write (iContinueBetting, 44);
			_os.Write (iWentToShowDown, 45);
			_os.Write (iCall, 46);
			_os.Write (iRaise, 47);
			_os.Write (AllinData, 48);
			_os.Write (vecHandCardData, 49);
			_os.Write (vecMsgGameData, 50);
			_os.Write (stUserProfile, 51);
			_os.Write (iTotalBillNum, 52);
			_os.Write (lSingleBoardMaxiProfit, 53);
			_os.Write (stInfoExt, 54);
		}
		
		/// <summary>
		/// Tags 0 to 12 are required. Tags 13 to 54 are optional, so a shorter payload that ends
		/// after tag 12 still decodes. For example, reading data without tags 13 and 22 into a
		/// fresh instance leaves lWeekWin at 0 and bVipBQ true. Reusing an instance for a second
		/// read can carry optional values over from the first payload.
		/// </summary>
		public override void ReadFrom (JceInputStream _is)
		{
			// The nested TUid decodes by its own layout, where only nGameId at tag 4 may be
			// missing.
			uid = (TUid)_is.Read (uid, 0, true);
			strName = _is.Read (strName, 1, true);
			cGaneder = (byte)_is.Read (cGaneder, 2, true);
			cAge = (byte)_is.Read (cAge, 3, true);
			iScore = (int)_is.Read (iScore, 4, true);
			iIdentity = (int)_is.Read (iIdentity, 5, true);
			nWinRate = (short)_is.Read (nWinRate, 6, true);
			nEscRate = (short)_is.Read (nEscRate, 7, true);
			lMoney = (long)_is.Read (lMoney, 8, true);
			iWinGames = (int)_is.Read (iWinGames, 9, true);
			iLossGames = (int)_is.Read (iLossGames, 10, true);
			iEqualGames = (int)_is.Read (iEqualGames, 11, true);
			strGameData = _is.Read (strGameData, 12, true);
			// From this read on, every call passes false, which makes the tag optional.
			lWeekWin = (long)_is.Read (lWeekWin, 13, false);
			iWeekWinRank = (int)_is.Read (iWeekWinRank, 14, false);
			lDayMaxWin = (long)_is.Read (lDayMaxWin, 15, false);
			iDayMaxWinRank = (int)_is.Read (iDayMaxWinRank, 16, false);
			sFaceUrl = _is.Read (sFaceUrl, 17, false);
			iVipLevel = (int)_is.Read (iVipLevel, 18, false);
			vip_level = (int)_is.Read (vip_level, 19, false);
			vip_deadline = (long)_is.Read (vip_deadline, 20, false);
			lCharmValue = (long)_is.Read (lCharmValue, 21, false);
			// When these three tags are absent, the properties keep true, because their fields
			// start true.
			bVipBQ = (bool)_is.Read (bVipBQ, 22, false);
			bVipMFBQ = (bool)_is.Read (bVipMFBQ, 23, false);
			bVipRoom = (bool)_is.Read (bVipRoom, 24, false);
			avatarInfo = (UserAvatarInfo)_is.Read (avatarInfo, 25, false);
			blue_vip_level = (int)_is.Read (blue_vip_level, 26, false);
			is_blue_year_vip = (int)_is.Read (is_blue_year_vip, 27, false);
			is_super_blue_vip = (int)_is.Read (is_super_blue_vip, 28, false);
			uRegisterTime = (long)_is.Read (uRegisterTime, 29, false);
			is_blue_vip = (int)_is.Read (is_blue_vip, 30, false);
			lDiamondsNum = (long)_is.Read (lDiamondsNum, 31, false);
			iTotalGames = (int)_is.Read (iTotalGames, 32, false);
			iCardType = (int)_is.Read (iCardType, 33, false);
			is_yellow = (int)_is.Read (is_yellow, 34, false);
			is_year_yellow = (int)_is.Read (is_year_yellow, 35, false);
			yellow_level = (int)_is.Read (yellow_level, 36, false);
			is_high_yellow = (int)_is.Read (is_high_yellow, 37, false);
			is_gamevip_yellow = (int)_is.Read (is_gamevip_yellow, 38, false);
			iQQVIPFlag = (int)_is.Read (iQQVIPFlag, 39, false);
			iShowdown = (int)_is.Read (iShowdown, 40, false);
			iVpip = (int)_is.Read (iVpip, 41, false);
			iVolPutInPot = (int)_is.Read (iVolPutInPot, 42, false);
			iPreFlopRaise = (int)_is.Read (iPreFlopRaise, 43, false);
			iContinueBetting = (int)_is.Read (iContinueBetting, 44, false);
			iWentToShowDown = (int)_is.Read (iWentToShowDown, 45, false);
			iCall = (int)_is.Read (iCall, 46, false);
			iRaise = (int)_is.Read (iRaise, 47, false);
			AllinData = (AllinDataInfo)_is.Read (AllinData, 48, false);
			vecHandCardData = (List<HandCardInfo>)_is.Read (vecHandCardData, 49, false);
			vecMsgGameData = (List<byte>)_is.Read (vecMsgGameData, 50, false);
			stUserProfile = (TOpenPlatProfile)_is.Read (stUserProfile, 51, false);
			iTotalBillNum = (int)_is.Read (iTotalBillNum, 52, false);
			lSingleBoardMaxiProfit = (long)_is.Read (lSingleBoardMaxiProfit, 53, false);
			stInfoExt = (TPlayerInfoExt)_is.Read (stInfoExt, 54, false);
		}
		
		/// <summary>
		/// Dumps all 55 properties in tag order, including the nested structs and lists, which
		/// JceDisplayer renders from the values passed in.
		/// </summary>
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (uid, "uid");
			_ds.Display (strName, "strName");
			_ds.Display (cGaneder, "cGaneder");
			_ds.Display (cAge, "cAge");
			_ds.Display (iScore, "iScore");
			_ds.Display (iIdentity, "iIdentity");
			_ds.Display (nWinRate, "nWinRate");
			_ds.Display (nEscRate, "nEscRate");
			_ds.Display (lMoney, "lMoney");
			_ds.Display (iWinGames, "iWinGames");
			_ds.Display (iLossGames, "iLossGames");
			_ds.Display (iEqualGames, "iEqualGames");
			_ds.Display (strGameData, "strGameData");
			_ds.Display (lWeekWin, "lWeekWin");
			_ds.Display (iWeekWinRank, "iWeekWinRank");
			_ds.Display (lDayMaxWin, "lDayMaxWin");
			_ds.Display (iDayMaxWinRank, "iDayMaxWinRank");
			_ds.Display (sFaceUrl, "sFaceUrl");
			_ds.Display (iVipLevel, "iVipLevel");
			_ds.Display (vip_level, "vip_level");
			_ds.Display (vip_deadline, "vip_deadline");
			_ds.Display (lCharmValue, "lCharmValue");
			_ds.Display (bVipBQ, "bVipBQ");
			_ds.Display (bVipMFBQ, "bVipMFBQ");
			_ds.Display (bVipRoom, "bVipRoom");
			_ds.Display (avatarInfo, "avatarInfo");
			_ds.Display (blue_vip_level, "blue_vip_level");
			_ds.Display (is_blue_year_vip, "is_blue_year_vip");
			_ds.Display (is_super_blue_vip, "is_super_blue_vip");
			_ds.Display (uRegisterTime, "uRegisterTime");
			_ds.Display (is_blue_vip, "is_blue_vip");
			_ds.Display (lDiamondsNum, "lDiamondsNum");
			_ds.Display (iTotalGames, "iTotalGames");
			_ds.Display (iCardType, "iCardType");
			_ds.Display (is_yellow, "is_yellow");
			_ds.Display (is_year_yellow, "is_year_yellow");
			_ds.Display (yellow_level, "yellow_level");
			_ds.Display (is_high_yellow, "is_high_yellow");
			_ds.Display (is_gamevip_yellow, "is_gamevip_yellow");
			_ds.Display (iQQVIPFlag, "iQQVIPFlag");
			_ds.Display (iShowdown, "iShowdown");
			_ds.Display (iVpip, "iVpip");
			_ds.Display (iVolPutInPot, "iVolPutInPot");
			_ds.Display (iPreFlopRaise, "iPreFlopRaise");
			_ds.Display (iContinueBetting, "iContinueBetting");
			_ds.Display (iWentToShowDown, "iWentToShowDown");
			_ds.Display (iCall, "iCall");
			_ds.Display (iRaise, "iRaise");
			_ds.Display (AllinData, "AllinData");
			_ds.Display (vecHandCardData, "vecHandCardData");
			_ds.Display (vecMsgGameData, "vecMsgGameData");
			_ds.Display (stUserProfile, "stUserProfile");
			_ds.Display (iTotalBillNum, "iTotalBillNum");
			_ds.Display (lSingleBoardMaxiProfit, "lSingleBoardMaxiProfit");
			_ds.Display (stInfoExt, "stInfoExt");
		}
	}

	public sealed class TUserGloryInfo : JceStruct
	{
		public TUserGloryInfo ()
		{
		}
		
		private int _iGloryID = default(int);
		public int iGloryID {
			get { return _iGloryID; }
			set { _iGloryID = value; }
		}
		
		private short _nGameID = default(short);
		public short nGameID {
			get { return _nGameID; }
			set { _nGameID = value; }
		}
		
		private int _nDstValue = default(int);
		public int nDstValue {
			get { return _nDstValue; }
			set { _nDstValue = value; }
		}
		
		private string _strAlias = string.Empty;
		public string strAlias {
			get { return _strAlias; }
			set { _strAlias = value; }
		}
		
		private string _strDesc = string.Empty;
		public string strDesc {
			get { return _strDesc; }
			set { _strDesc = value; }
		}
		
		private int _iOrderPower = default(int);
		public int iOrderPower {
			get { return _iOrderPower; }
			set { _iOrderPower = value; }
		}
		
		private string _strGroup = string.Empty;
		public string strGroup {
			get { return _strGroup; }
			set { _strGroup = value; }
		}
		
		private int _iProgressValue = default(int);
		public int iProgressValue {
			get { return _iProgressValue; }
			set { _iProgressValue = value; }
		}
		
		/// <summary>
		/// Starts true, but tag 8 is required on read. This default therefore only shows on
		/// instances that are written or displayed without having been read or assigned.
		/// </summary>
		private bool _bFinish = true;
		public bool bFinish {
			get { return _bFinish; }
			set { _bFinish = value; }
		}
		
		/// <summary>
		/// Writes all nine properties under tags 0 to 8 in ascending order, matching the order
		/// ReadFrom expects.
		/// </summary>
		public override void WriteTo (JceOutputStream _os)
		{
			_os.Write (iGloryID, 0);
			_os.Write (nGameID, 1);
			_os.Write (nDstValue, 2);
			_os.Write (strAlias, 3);
			_os.Write (strDesc, 4);
			_os.Write (iOrderPower, 5);
			_os.Write (strGroup, 6);
			_os.Write (iProgressValue, 7);
			_os.Write (bFinish, 8);
		}
		
		/// <summary>
		/// All nine tags, 0 to 8, are required. Each cast unboxes the library's result back to the
		/// property's type.
		/// </summary>
		public override void ReadFrom (JceInputStream _is)
		{
			iGloryID = (int)_is.Read (iGloryID, 0, true);
			nGameID = (short)_is.Read (nGameID, 1, true);
			nDstValue = (int)_is.Read (nDstValue, 2, true);
			strAlias = _is.Read (strAlias, 3, true);
			strDesc = _is.Read (strDesc, 4, true);
			iOrderPower = (int)_is.Read (iOrderPower, 5, true);
			strGroup = _is.Read (strGroup, 6, true);
			iProgressValue = (int)_is.Read (iProgressValue, 7, true);
			bFinish = (bool)_is.Read (bFinish, 8, true);
		}
		
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (iGloryID, "iGloryID");
			_ds.Display (nGameID, "nGameID");
			_ds.Display (nDstValue, "nDstValue");
			_ds.Display (strAlias, "strAlias");
			_ds.Display (strDesc, "strDesc");
			_ds.Display (iOrderPower, "iOrderPower");
			_ds.Display (strGroup, "strGroup");
			_ds.Display (iProgressValue, "iProgressValue");
			_ds.Display (bFinish, "bFinish");
		}
	}
	
	/// <summary>
	/// Same two-field shape and tags as TUIUserRankingReq, with every read required.
	/// </summary>
	public sealed class TUserInterfaceGiftListReq : JceStruct
	{
		public TUserInterfaceGiftListReq ()
		{
		}
		
		private int _iBeginIdx = default(int);
		public int iBeginIdx {
			get { return _iBeginIdx; }
			set { _iBeginIdx = value; }
		}
		
		private int _iCount = default(int);
		public int iCount {
			get { return _iCount; }
			set { _iCount = value; }
		}
		
		public override void WriteTo (JceOutputStream _os)
		{
			_os.Write (iBeginIdx, 0);
			_os.Write (iCount, 1);
		}
		
		/// <summary>
		/// Mirrors TUIUserRankingReq's ReadFrom exactly. Nothing in the encoding tells the two
		/// requests apart, so the receiver has to know which one it expects.
		/// </summary>
		public override void ReadFrom (JceInputStream _is)
		{
			iBeginIdx = (int)_is.Read (iBeginIdx, 0, true);
			iCount = (int)_is.Read (iCount, 1, true);
		}
		
		public override void Display (StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer (_os, _level);
			_ds.Display (iBeginIdx, "iBeginIdx");
			_ds.Display (iCount, "iCount");
		}
	}
}
