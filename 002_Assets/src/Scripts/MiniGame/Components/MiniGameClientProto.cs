/*
 * Holds Jce structs for three-int index data, a sequenced text message with type, send type and
 * priority, a pair of user ids with names, and a user profile record. It also holds Const, the
 * table of numeric result codes. Each struct writes its fields at tags 0 upward, reads the same
 * tags back, and prints them by name through Display. The structs share no state. Const is
 * internal and supplies the codes that ResultToString maps to messages. Most structs require every
 * tag on read, while FindFriendInfo accepts any of its tags being absent.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    public sealed class IndexInfo : JceStruct
    {
		
		int _index = 0;
		
		int _vecIndex = 0;
		
		int _offsetTime = 0;
		
		public int index
		{
			get { return _index; }
			set { _index = value;}
		}
		
		public int vecIndex
		{
			get { return _vecIndex; }
			set { _vecIndex = value;}
		}
		
		public int offsetTime
		{
			get { return _offsetTime; }
			set { _offsetTime = value;}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The write order and tag numbers must mirror ReadFrom; the stream matches on tags,
			// not field names.
			_os.Write(index, 0);
			_os.Write(vecIndex, 1);
			_os.Write(offsetTime, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// All three tags are required, so a payload missing index, vecIndex or offsetTime
			// fails to decode instead of keeping the defaults.
			index = _is.Read(index, 0, true);
			vecIndex = _is.Read(vecIndex, 1, true);
			offsetTime = _is.Read(offsetTime, 2, true);
		}
			
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			
			_ds.Display(index, "index");
			_ds.Display(vecIndex, "vecIndex");
			_ds.Display(offsetTime, "offsetTime");
		}
    }

    public sealed class GlobeSpkMsg : JceStruct
    {
		
		/// <summary>
		/// seq is a 64-bit long, unlike the int fields, so a reader must decode tag 0 as a long.
		/// </summary>
		long _seq = 0;
		
		int _msgType = 0;
		
		int _sendType = 0;
		
		int _priority = 0;
		
		/// <summary>
		/// Starts as an empty string, so a message never given text still writes a string at tag 4.
		/// </summary>
		string _content = "";
		
		public long seq
		{
			get { return _seq; }
			set { _seq = value;}
		}
		
		public int msgType
		{
			get { return _msgType; }
			set { _msgType = value;}
		}
		
		public int sendType
		{
			get { return _sendType; }
			set { _sendType = value;}
		}
		
		public int priority
		{
			get { return _priority; }
			set { _priority = value;}
		}
		
		public string content
		{
			get { return _content; }
			set { _content = value;}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(seq, 0);
			_os.Write(msgType, 1);
			_os.Write(sendType, 2);
			_os.Write(priority, 3);
			_os.Write(content, 4);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Every field is required, so a sender that omits priority or content makes the whole
			// message fail to decode.
			seq = _is.Read(seq, 0, true);
			msgType = _is.Read(msgType, 1, true);
			sendType = _is.Read(sendType, 2, true);
			priority = _is.Read(priority, 3, true);
			content = _is.Read(content, 4, true);
		}
			
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			
			_ds.Display(seq, "seq");
			_ds.Display(msgType, "msgType");
			_ds.Display(sendType, "sendType");
			_ds.Display(priority, "priority");
			_ds.Display(content, "content");
		}
    }

    public sealed class FollowSuccessNotify : JceStruct
    {
		
		/// <summary>
		/// Holds two users side by side, each as a long id plus a name. The tags alternate id,
		/// name, id, name from 0 to 3.
		/// </summary>
		long _uin1 = 0;
		
		string _name1 = "";
		
		long _uin2 = 0;
		
		string _name2 = "";
		
		public long uin1
		{
			get { return _uin1; }
			set { _uin1 = value;}
		}
		
		public string name1
		{
			get { return _name1; }
			set { _name1 = value;}
		}
		
		public long uin2
		{
			get { return _uin2; }
			set { _uin2 = value;}
		}
		
		public string name2
		{
			get { return _name2; }
			set { _name2 = value;}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(uin1, 0);
			_os.Write(name1, 1);
			_os.Write(uin2, 2);
			_os.Write(name2, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// All four tags are required. Swapping uin1 and uin2 in a sender would still decode,
			// just with the users reversed.
			uin1 = _is.Read(uin1, 0, true);
			name1 = _is.Read(name1, 1, true);
			uin2 = _is.Read(uin2, 2, true);
			name2 = _is.Read(name2, 3, true);
		}
			
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			
			_ds.Display(uin1, "uin1");
			_ds.Display(name1, "name1");
			_ds.Display(uin2, "uin2");
			_ds.Display(name2, "name2");
		}
    }
    /// <summary>
    /// Flat table of result codes. The values fall into bands: small room and table codes, the
    /// 100s, 300s, 400s, 500s, 600, 800 and the 1000s group codes. Some numbers appear under more
    /// than one name, so a bare value does not always identify one constant.
    /// </summary>
    internal class Const
    {
        public const int RES_Succeed = 0;

        public const int RES_Err_Invalid_Param = 1;

        public const int RES_Err_InvaildPlatform = 2;

        /// <summary>
        /// 非法的用户身份
        /// </summary>
        public const int RES_Err_InvalidUin = 3;

        /// <summary>
        /// 人满了，无法进入。当然在发给readyforgoto中,则表示所指定的房间当前人数已满。
        /// </summary>
        public const int RES_Err_RoomFull = 4;

        /// <summary>
        /// 筹码太少，无法进入房间。因为每个房间都有准入筹码限制
        /// </summary>
        public const int RES_Err_MoneyTooLow = 5;

        public const int RES_Err_RoomID = 6;//无效的roomid

        /// <summary>
        /// 桌位已经有人了
        /// </summary>
        public const int RES_Err_NoSeat = 7;

        /// <summary>
        /// 不存在这个座位
        /// </summary>
        public const int RES_Err_InvalidSeat = 8;

        public const int RES_Err_InvalidTableKey = 9;

        public const int RES_Err_RefuseJoin = 10;//拒绝加入(此时是由于用户设置“拒绝玩家加入我的牌桌”时)

        public const int RES_Err_InvalidAction = 11;

        /// <summary>
        /// 桌位已经满了
        /// </summary>
        public const int RES_Err_TableFull = 12;

        /// <summary>
        /// 无可以找到的牌桌，进入游戏时，如果采用快速进入则返回此Result
        /// </summary>
        public const int RES_Err_FindNoTable = 13;

        /// <summary>
        /// 用户信息查无此人
        /// </summary>
        public const int RES_Err_NotFindUser = 14;

        /// <summary>
        /// 无权踢人
        /// </summary>
        public const int RES_Err_NoKickPermission = 15;

        /// <summary>
        /// 该桌游戏已经开始了， 无法踢人
        /// </summary>
        public const int RES_Err_KickGameStarted = 16;

        /// <summary>
        /// 桌子不存在
        /// </summary>
        public const int RES_Err_TableNotCreated = 17;

        /// <summary>
        /// 桌子已解散(游戏结束后, 桌子被删除)
        /// </summary>
        public const int RES_Err_TableDismissed = 18;

        public const int RES_Err_Other = 19;//未定义错误

        public const int RES_Err_NoStarLong = 20;//缺少特权会员

        public const int RES_Err_TimeOut = 21;

        public const int RES_Err_VerifyFail = 22;

        public const int RES_Err_NullPoint = 23;

        public const int RES_Err_Invalid_Conn = 24;

        public const int RES_Err_RoomUpGrade = 25;//房间需要进行升级

        /// <summary>
        /// 兑换筹码金额不足
        /// </summary>
        public const int RES_Err_InteraceCoinNotEnough = 26;

        /// <summary>
        /// 仅观察功能位关闭
        /// </summary>
        public const int RES_Err_NoView = 27;

        public const int RES_Err_InvalidTablePassword = 28;//桌子密码错误

        public const int RES_Err_InvalidTableExpired = 29;//桌子超时(需要重新创桌)

        public const int RES_Err_NotTableHost = 30;

        public const int RES_Err_NotVIP5 = 31;

        /// <summary>
        /// Numbering jumps from 31 to 40 here. Values 32 to 35 are used further down by the
        /// signature and decryption codes.
        /// </summary>
        public const int RES_Err_ScoreRefused = 40;

        public const int RES_Err_SitGameStarted = 41;

        public const int RES_Err_HighScoreRefused = 42;

        /// <summary>
        /// 桌子对应的ZONE与本服务器的ZONE不同，无法分配到桌子
        /// </summary>
        public const int RES_Err_ZoneNotEqualRefused = 43;

        /// <summary>
        /// 桌子观战位已满
        /// </summary>
        public const int RES_Err_TableViewFull = 44;

        public const int RES_Err_SNG_SIGNUP_NOT_ENOUGH_COIN = 45;

        public const int RES_Err_SNG_SIGNUP_NOT_ENOUGH_TICKETS = 46;

        //99 ~ 199 协议层错误
        //300 ~ 399 登录层错误
        //400 ~ 499 主游戏服务器错误
        //600 ~ 699 数据中心错误

        /// <summary>
        /// 到其他房间进行了登录
        /// </summary>
        public const int RES_Err_Mutil_Login = 101;//应用层错误 

        /// <summary>
        /// 势力过于强大，故我拒绝之......
        /// </summary>
        public const int RES_Err_Refused = 102;

        /// <summary>
        /// 需要选择专区
        /// </summary>
        public const int RES_Err_QuickPlay_SelectZone = 103;

        public const int RES_Err_QuickPlay_InvalidMode = 105;

        public const int RES_Err_QuickPlay_GameStarted = 106;

        public const int RES_Err_SwitchTable_GameStarted = 107;

        public const int RES_ERR_ForbidReplay = 108;

        public const int RES_Err_ReplayFail = 109;

        public const int RES_Err_SNG_Start = 120;

        public const int RES_Err_SNG_Exist_Uin = 121;

        public const int RES_Err_SNG_END = 122;

        public const int RES_Err_ExceedBuyLimit = 123;

        /// <summary>
        /// 还没有报名
        /// </summary>
        public const int RES_Err_MTT_NotSignUp = 130;

        /// <summary>
        /// 查询不到该mtt
        /// </summary>
        public const int RES_Err_MTT_NotFindMTTID = 131;

        /// <summary>
        /// 距mtt开始时间过长
        /// </summary>
        public const int RES_Err_MTT_StartTimeTooLong = 132;

        public const int RES_Err_MTT_RebuyAddOnInvalidTime = 133;

        public const int RES_Err_MTT_RebuyAddOnNotEnoughTickets = 134;

        public const int RES_Err_MTT_RebuyAddOnTooManyTimes = 135;

        /// <summary>
        /// 还没有参加该MTT锦标赛
        /// </summary>
        public const int RES_Err_MTT_RebuyAddOnNotInMTT = 136;

        public const int RES_Err_MTT_NoRebuy = 137;

        public const int RES_Err_MTT_NoAddOn = 138;

        public const int RES_Err_MTT_Rebuy_ErrChipsEnough = 139;

        /// <summary>
        /// 800 lies outside every band listed in the range comments above.
        /// </summary>
        public const int RES_Err_IsNotMemofGroup = 800;

        //general return messages
        public const int RES_Fail = -1;//通用失败

        /// <summary>
        /// Equal to RES_Err_InvalidTableKey (9). ResultToString's table holds only the
        /// RES_Err_InvalidTableKey entry, so a result of 9 is shown with that message.
        /// </summary>
        public const int RES_NOLOGINCMD = 9;

        /// <summary>
        /// 30 and 31 here equal RES_Err_NotTableHost and RES_Err_NotVIP5, so these values need the
        /// calling context to interpret.
        /// </summary>
        public const int RES_VISITOR_FAIL = 30;

        public const int RES_NO_SIG = 31;

        public const int RES_SIG_DECRYPT_ERROR = 32;

        public const int RES_SIG_OVER_DATE = 33;

        public const int RES_NO_SECKEY = 34;

        public const int RES_DECRYPT_FAILED = 35;

        public const int RES_Err_SessionTimeOut = 100;

        public const int RES_Err_LoginNeedCode = 201;

        public const int RES_Err_LoginForbid = 205;

        public const int RES_Err_LoginFail = 301;

        public const int RES_Err_LoginFreqLimit = 302;

        public const int RES_Err_LoginUinErr = 305;//账号错误

        public const int RES_Err_LoginSidErr = 306;//SID错误

        public const int RES_Err_LoginPwdErr = 307;//密码错误

        public const int RES_Err_LoginSTExpired = 308;//ST错误

        public const int RES_Err_LoginNeedUpgrade = 320;

        public const int RES_Err_LoginGameIdNoExist = 321;//游戏不存在

        public const int RES_Err_LoginServerUpgrade = 322;//服务器更新

        public const int RES_Err_SitDownAreaFull = 401;

        public const int RES_Err_SitDownRoomNoExist = 402;

        /// <summary>
        /// 310 and 311 fall numerically in the 300 ~ 399 band even though they sit among the 400s
        /// sit-down codes.
        /// </summary>
        public const int RES_Err_SitDownGameProxyFull = 310;

        public const int RES_Err_SitDownGameProxyNoExist = 311;

        public const int RES_Err_UserInBlackList = 500;

        public const int RES_Err_Not_Vip = 501;

        /// <summary>
        /// 禁止同IP用户加入同一房间
        /// </summary>
        public const int RES_Err_User_With_Same_IP = 600;


        /// <summary>
        /// These constants are short, not int. Comparing one with an int widens it implicitly, but
        /// a boxed short 1001 and a boxed int 1001 are different Hashtable keys. Adding them to
        /// ResultToString's table would therefore not match int lookups. Values 1025 to 1029 are
        /// not used.
        /// </summary>
        public const short RES_ERR_MASTERJOINFRIENDTOGROUP = 1001;
        public const short RES_ERR_CREATEGROUPFAIL = 1002;
        public const short RES_ERR_GETGROUPMEMBERPROFILEFAIL = 1003;
        public const short RES_ERR_ADDFRITOGROUPFAIL = 1004;
        public const short RES_ERR_GETGROUPFAIL = 1005;
        public const short RES_ERR_AGREEGROUPFAIL = 1006;
        public const short RES_ERR_NOGROUP = 1007;
        public const short RES_ERR_APPLYJOINGROUPFAIL = 1008;
        public const short RES_ERR_MEMBERPOSTIONFAIL = 1009;
        public const short RES_ERR_GETGROUPINFOFAIL = 1010;
        public const short RES_ERR_NotGroupMaster = 1011;
        public const short RES_ERR_GroupMember = 1012;
        public const short RES_ERR_NotGroupMember = 1013;
        public const short RES_ERR_NoGroupBoard = 1014;
        public const short RES_ERR_WaitForApproval = 1015;
        public const short RES_ERR_DELGROUPMEMBERFAIL = 1016;
        public const short RES_ERR_DELGROUPFAIL = 1017;
        public const short RES_ERR_GETUSERALLGROUPINFOFAIL = 1018;
        public const short RES_ERR_USERCREATEGROUPREACHLIMIT = 1019;
        public const short RES_ERR_NotGroupManagerNumLimit = 1020;
        public const short RES_ERR_GroupNameEmpty = 1021;
        public const short RES_ERR_GroupIntroEmpty = 1022;
        public const short RES_ERR_GroupNoExist = 1023;
        public const short RES_ERR_MoneyNotEnough = 1024;
        public const short RES_ERR_GROUPDISSOLVED = 1030;
        public const short RES_ERR_AGREEAPPLYJOINGROUPFAIL = 1031;

        public const int IED_RESULT_ID_QUICKSVR_BASE = 9900;

        public const int IED_RESULT_ID_MAINSVR_BASE = 10000;

        public const int MAX_GAMEDATA_LEN = 1024;
    }

    public sealed class FindFriendInfo : JceStruct
    {
        private long _lUin = 0;

        public long lUin
        {
            get { return _lUin; }
            set { _lUin = value; }
        }
        string _strNickName = string.Empty;

        public string strNickName
        {
            get { return _strNickName; }
            set { _strNickName = value; }
        }
        private long _lAppID = 0;
		
        public long lAppID
        {
            get { return _lAppID; }
            set { _lAppID = value; }
        }

        string _strFaceUrl = string.Empty;

        public string strFaceUrl
        {
            get { return _strFaceUrl; }
            set { _strFaceUrl = value; }
        }
        int _iSex = (int)(0);

        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }
        string _sProvice = "";

        public string sProvice
        {
            get { return _sProvice; }
            set { _sProvice = value; }
        }
        string _sCity = "";

        public string sCity
        {
            get { return _sCity; }
            set { _sCity = value;}
        }

        string _strSignature = "";

        public string strSignature
        {
            get { return _strSignature; }
            set { _strSignature = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Writes all eight fields even though the reader treats each one as optional.
            _os.Write(lUin, 0);
            _os.Write(strNickName, 1);
            _os.Write(lAppID, 2);
            _os.Write(strFaceUrl, 3);
            _os.Write(iSex, 4);
            _os.Write(sProvice, 5);
            _os.Write(sCity, 6);
            _os.Write(strSignature, 7);
        }

		public override void ReadFrom(JceInputStream _is)
		{
			// Every tag is read as optional, so a record with only some fields present still
			// decodes. Each missing field keeps its current value: for example, a payload with
			// only tags 0 and 1 leaves lAppID at 0 and strFaceUrl empty on a new instance.
			lUin = _is.Read(lUin, 0, false);
			strNickName = _is.Read(strNickName, 1, false);
			lAppID = _is.Read(lAppID, 2, false);
			strFaceUrl = _is.Read(strFaceUrl, 3, false);
			iSex = _is.Read(iSex, 4, false);
			sProvice = _is.Read(sProvice, 5, false);
			sCity = _is.Read(sCity, 6, false);
			strSignature = _is.Read(strSignature, 7, false);
		}
			
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			
			_ds.Display(lUin, "lUin");
			_ds.Display(strNickName, "strNickName");
			_ds.Display(lAppID, "lAppID");
			_ds.Display(strFaceUrl, "strFaceUrl");
			_ds.Display(iSex, "iSex");
			_ds.Display(sProvice, "sProvice");
			_ds.Display(sCity, "sCity");
			_ds.Display(strSignature, "strSignature");
		}
	}
}
