/*
 * Declares the integer constants of the mini-game client protocol as plain enums: message ids,
 * login, sit-down, kick, room and view event codes, result codes, reward kinds and group roles,
 * plus card suits and ranks in a separate Texas namespace. None of the types holds state or logic.
 * A member's explicit number, not its position, gives its integer value, so reordering members is
 * harmless but changing a number changes what the constant equals. The MiniGameClientProto
 * namespace is opened twice, around the Texas block, and both parts form one namespace.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message ids are sparse, and related ids sit in decimal blocks. Numbers such as 28 (0x1C) or
    /// 49 have no member, so a new id must take an unused number. Casting an integer with no member
    /// still yields an MSGID value, just one that matches no name.
    /// </summary>
    public enum MSGID
    {
        /// <summary>
        /// MSGID_NULL is 0, which is also what default(MSGID) and an unassigned MSGID field hold.
        /// </summary>
        MSGID_NULL = 0x0, //0
        MSGID_HELLO = 0x1, //1
        MSGID_VERIFYCODE = 0x2, //2
        MSGID_LOGIN = 0x3, //3
        MSGID_LOGOUT = 0x4, //4
        MSGID_LISTZONE = 0x5, //5
        MSGID_LISTROOM = 0x6, //6
        MSGID_LISTTABLE = 0x7, //7
        MSGID_SITDOWN = 0x8, //8
        MSGID_STANDUP = 0x9, //9
        MSGID_STARTGAME = 0xA, //10
        MSGID_PLAYDATA = 0xB, //11
        MSGID_TALKONTABLE = 0xC, //12
        MSGID_KICKPLAYER = 0xD, //13
        MSGID_REPLAY = 0xE, //14
        MSGID_QUERYTABLE = 0xF, //15
        MSGID_PUSH_GAMEEVENT = 0x10, //16
        MSGID_PUSH_LOADRES = 0x11, //17
        MSGID_PUSH_ROOMEVENT = 0x12, //18
        MSGID_PUSH_CALLPLAYER = 0x13, //19
        MSGID_PUSH_SPEEDTEST = 0x14, //20
        MSGID_PUSH_TABLEMSG = 0x15, //21
        MSGID_TASKSVR_MSG = 0x16, //22
        MSGID_NOTIFY_ADDITIONALSCORECHG = 0x17, //23 新增奖励变化消息
        MSGID_NOTIFY_CHALLENGE_MSG = 0x18, //24 新增挑战详细消息
        MSGID_FB_LOGIN = 0x19, //25
        MSGID_HOST_START_GAME = 0x1A, //26
        MSGID_LISTTABLE_HIGH = 0x1B, //27
        MSGID_TRANSMIT_MSG = 0x1D, //29
        MSGID_CHALLENGE_MSG = 0x1E, //30
        MSGID_UNLOCK_TABLE = 0x1F, //31
        MSGID_INTERACT_MSG = 0x20, //32 新增道具消息
        MSGID_PUSH_INTERACT_MSG = 0x21, //33
        MSGID_EXCHANGE_CHIP = 0x22, //34
        MSGID_STANDUP2VIEW = 0x23, //35
        MSGID_PUSH_GAMECONFIG = 0x24, //36
        MSGID_DEALER_MSG = 0x25, //37 玩家转发消息到荷官服务器
        MSGID_PUSH_DEALER = 0x26, //38 用于荷官转发给玩家消息
        MSGID_PUSH_DEALER_SPEAKING = 0x27, //39 荷官通知鸡百灵说话
        MSGID_CLUB_ROUND_CONTRIBUTION_ADD = 0x28, //40 俱乐部奖池抽水
        MSGID_GIFONTABLE = 0x2D, //45
        MSGID_PUSH_GIFONTABLE = 0x2E, //46
        MSGID_PUSH_VIEWEVENT = 0x2F, //47 PUSH MSG 观战事件
        MSGID_PUSH_VIEWWAITEVENT = 0x30, //48
                     //新做的商城请求
        MSGID_TRANSMIT_ITEMSVR = 0x32, //50 道具服消息转发
        MSGID_TRANSMIT_ITEMCVSVR = 0x33, //51 消费服消息转发
        MSGID_TRANSMIT_RECVGIFT_MSG = 0x38, //56
        MSGID_TRANSMIT_GOODSSVR = 0x39, //57
        MSGID_TRANSMIT_PLAYSHARESVR = 0x3A, //58
        MSGID_TRANSMIT_SIGNREWARDSVR = 0x3B, //59
        MSGID_TRANSMIT_HTTPSVR = 0x3D, //61
        MSGID_PUSH_BROADCASTMSG = 0x46, //70
        MSGID_PROMOTER = 0x50, //80
        MSGID_SENDVOICEMSG = 0x5B, //91
        MSGID_PUSH_VOICEMSG = 0x5C, //92
        MSGID_GETAPOLLOUSERAUTHKEY = 0x5D, //93
        MSGID_PUSH_CHG_GAMECOIN = 0x67, //103 金币变化消息推送
        MSGID_SNG_SIGNUP = 0x78, //120 miniGame发给tableSvr的报名消息
        MSGID_PUSH_SNG_EVENT = 0x79, //121 sng 事件推送
        MSGID_WECHAT_LOGIN = 0x7A, //122 微信登录请求
        MSGID_PUSH_MTT_EVENT = 0x82, //130 tableSvr发给client的MTT事件推送
        MSGID_MTT_GET_RANKINFO = 0x83, //131
        MSGID_MTT_REBUY_ADDON = 0x84, //132 miniGame发给tableSvr的补充筹码消息
        MSGID_DAILY_AWARD_INFO = 0x96, //150 领取抽奖信息
        MSGID_BUY_VIP_RET = 0xA0, //160 【根据VIP的购买情况修改微信状态】window->Protocol->itemBuy->mbci.xml
        MSGID_BUY_VIPBQ_RET = 0xA1, //161 【根据VIP表情的购买情况显示不同表情】
        MSGID_BUY_VIPMFBQ_RET = 0xA2, //162 【根据VIP命令表情的购买情况开放不同权限】
        MSGID_USER_ITEM_UPDATE_RET = 0xA3, //163 【购买成功后道具更新推送】
        MSGID_FOLLOW_INFO = 0xAA, //170 互送免费跟服务器的消息ID
        MSGID_GLOBE_SPEAKER_MSG = 0xB4, //180 广播小喇叭消息，对应到服务器的AUTO_CAROUSEL_BROCAST_REQ_CMD
        MSGID_VALUE_UPDATE = 0xBF, //191 实时更新消息，包括话费、体力
        MSGID_PUSH_PARTYGAMERANK = 0xC9, //201 用于推送聚会游戏排行数据
        MSGID_PUSH_PARTYWELCOME = 0xCA, //202 【推送服务器】活动广播推送
        MSGID_SENDONLINEGROUPREMIND = 0xDC, //220 用于群在线规则玩法动态消息发送【动态在线游戏】
        MSGID_ONLINEDYNAMICREMIND = 0xDD, //221 用于普通用户进行游戏在线提醒【动态在线游戏】
        MSGID_MTT_DIR = 0xFB, //251 获取MTT赛制数据
        MSGID_PUSH_JOIN_MTT_EVENT = 0xFC, //252 推送MTT加入通知
        MSGID_LUA_UNIVERSAL_PACKAGE = 0xFD, //253

        MSGID_BROAD_CAST_MTT_START = 0xFE, //254 MTT比赛开始广播
        MSGID_FLASH_ACTIVITY = 0x10E, //270 【系统公告】获取Flash新闻内容RP
        MSGID_SECURITY_CAPTCHA = 0x12C, //300 验证码
        MSGID_FLASH_SCREEN = 0x190, //400 FlashScreen信息

        MSGID_ANTI_HACKER_REPORT = 0x384, //900 反作弊举报信息
        MSGID_ANTI_HACKER_PUSH = 0x385, //901 反作弊推送信息
        MSGID_ECHO = 0x3E8, //1000
        MSGID_TRANS_HTTP_PKG = 0x3E9, //1001
        MSGID_RESITDOWN = 0x3F3, //1011 重新坐下消息
        MSGID_GIFT_NOTICE = 0x3FD, //1021 接收到礼物的公告消息
        MSGID_RELIEF_SVR = 0x3FE, //1022 用户补助
        MSGID_WXVOICE = 0x44C, //1100 【游戏内的Wp离线语音】
        MSGID_CAREERRECORD_CURRBILL = 0x4B0, //1200 历史战绩账单
        MSGID_CAREERRECORD_HISTORYBILL = 0x4B1, //1201 最新战绩账单
        MSGID_CAREERRECORD_HEADTOHEAD = 0x4B2, //1202 当前玩家对战记录
        MSGID_CAREERRECORD_MAIN = 0x4B3, //1203 小结算异常场次处理

        #region 通讯录相关协议1340~1399

        /// <summary>
        /// The address-book block spans 1340–1399, with sub-blocks starting at 1340, 1350, 1360,
        /// 1370, 1380 and 1390, so a new member of this group belongs inside that range.
        /// </summary>
        MSGID_ADDRESSBOOK_GETGROUPINFO = 0x53C, //1340
        MSGID_ADDRESSBOOK_MODIFYGROUPINFO = 0x53D, //1341
        MSGID_ADDRESSBOOK_CREATEGROUP = 0x546, //1350
        MSGID_ADDRESSBOOK_ADDFRIENDSTOGROUP = 0x547, //1351
        MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP = 0x548, //1352
        MSGID_ADDRESSBOOK_FRIENDRETREATGROUP = 0x549, //1353
        MSGID_ADDRESSBOOK_USERGROUPS = 0x54A, //1354
        MSGID_ADDRESSBOOK_GROUP_NOTIFY = 0x54B, //1355
        MSGID_ADDRESSBOOK_AGREE_JOIN_GROUP = 0x54C, //1356
        MSGID_ADDRESSBOOK_GROUP_SETPOSITION = 0x54D, //1357
        MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN = 0x54E, //1358
        MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN = 0x54F, //1359
        MSGID_ADDRESSBOOK_FINDFRIENDANDGROUP = 0x550, //1360
        MSGID_ADDRESSBOOK_MASTER_DEL_GROUP = 0x555, //1365
        MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE = 0x556, //1366
        MSGID_ADDRESSBOOK_GROUP_GET_BOARD = 0x557, //1367
        MSGID_ADDRESSBOOK_CHAT = 0x55A, //1370
        MSGID_ADDRESSBOOK_CHAT_OFFLINE = 0x564, //1380
        MSGID_ADDRESSBOOK_DYBAMIC = 0x56E, //1390
        MSGID_GROUP_ALLBOARDMSG = 0x573, //1395

        #endregion
        MSGID_FRIENDSTOP_GET_RICH_FRIENDLIST = 0x578, //1400
        MSGID_FRIENDSTOP_GET_FRIEND_ONLINE_STATE_LIST = 0x579, //1401
        MSGID_FRIENDSTOP_ADDFRIENDTOLIST = 0x57A, //1402
        MSGID_FRIENDSTOP_AGREEADDFRIENDTOLIST = 0x57B, //1403
        MSGID_FRIENDSTOP_DELFRIENDFROMLIST = 0x57C, //1404
        MSGID_FRIENDSTOP_GET_RICH_NEWFRIENDLIST = 0x57D, //1405
                              //friend send and recv gift msg 1500--1599
        MSGID_FRIENDGIFT_SEND_GIFT_TO_FRIEND = 0x5DC, //1500
        MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_LIST = 0x5DD, //1501
        MSGID_FRIENDGIFT_GET_AND_SEND_GIFT = 0x5DE, //1502
        MSGID_FRIENDGIFT_GET_RECEIVED_GIFT = 0x5DF, //1503
        MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_FLAG = 0x5E0, //1504
        MSGID_FRIENDGIFT_GET_RECEIVED_ALL_GIFT = 0x5E1, //1505
                              //userprofile modify msg 1600--1699
        MSGID_USERPROFILE_MODIFY = 0x640, //1600
                       //gamemsg system 10000--50000
                       //get user msg
        MSGID_GAMEMSG_USER_MSG_GET = 0x2904, //10500

                       //mall 10900~15999
        MSGID_SHOP_GET_SALE_GOODS_LIST = 0x2A94, //10900
        MSGID_SHOP_BUY_GOODS_IN_SHOP = 0x2A95, //10901
                      //登录验证请求
        MSGID_AUTHEN_BEGIN = 0x2D50, //11600
        MSGID_AUTHEN_GET_RSA_PUK = 0x2D51, //11601
        MSGID_AUTHEN_GET_SIG = 0x2D52, //11602
        MSGID_AUTHEN_END = 0x2DB3, //11699
        MSGID_GET_BIGZONE_STATUS = 0x2EE0, //12000 获取BigZoneStatus
    }

    /// <summary>
    /// Login types run 0 to 6 without gaps, so LOGIN_TYPE_QQPWD is also the value a default
    /// ROUTER_LOGIN_TYPE holds.
    /// </summary>
    public enum ROUTER_LOGIN_TYPE
    {
        LOGIN_TYPE_QQPWD = 0x0, //0
        LOGIN_TYPE_SIGN = 0x1, //1
        LOGIN_TYPE_VISITOR = 0x2, //2
        LOGIN_TYPE_MSF = 0x3, //3
        LOGIN_TYPE_WX = 0x4, //4
        LOGIN_TYPE_QQOPEN = 0x5, //5
        LOGIN_TYPE_QQSNGOPEN = 0x6, //6 用QQ OpenID在SNG赛区登录
    }

    /// <summary>
    /// Both members are single bits (256 is bit 8, 512 is bit 9), so they can be OR-ed into one
    /// value, 768 for both. The enum has no Flags attribute, so ToString of that mix prints the
    /// bare number. No member is 0, so the default value has no name.
    /// </summary>
    public enum GAME_FEATURE_MODE
    {
        GAME_FEATURE_MODE_TOUCH_SCREEN = 0x100, //256
        GAME_FEATURE_MODE_VISTOR = 0x200, //512
    }

    public enum SNG_EVENT
    {
        SNG_EV_SIGNUP = 0x0, //0
        SNG_EV_RANKINFO = 0x1, //1
        SNG_EV_START = 0x2, //2
        SNG_EV_FINISH = 0x3, //3
        SNG_EV_OUT = 0x4, //4
    }

    /// <summary>
    /// Sit-down modes run 0–20 in a row, then jump to 65, to 75–76 and to 101–121. Numbers in the
    /// gaps carry no member, so a new mode must pick an unused value.
    /// </summary>
    public enum SITDOWN_MODE
    {
        SITMODE_NORMAL = 0x0, //0
        SITMODE_FIXED = 0x1, //1
        SITMODE_QUICKPLAY = 0x2, //2
        SITMODE_REPLAY = 0x3, //3
        SITMODE_SWITCHTABLE = 0x4, //4
        SITMODE_ENTER_FRIEND_TABLE = 0x5, //5 from new sns friend list 
        SITMODE_VISITOR_CREATE_TABLE = 0x6, //6
        SITMODE_VISITOR_ANSWER_INVITE = 0x7, //7
        SITMODE_CONTEST = 0x8, //8
        SITMODE_CLUB_CREATE_TABLE = 0x9, //9
        SITMODE_CLUB_ENTER_TABLE = 0xA, //10
        SITMODE_LBS_CREATE_TABLE = 0xB, //11
        SITMODE_LBS_ENTER_TABLE = 0xC, //12
        SITMODE_TRACE = 0xD, //13
        SITMODE_VIEWTOQUICKPLAY = 0xE, //14
        SITMODE_BEINVITED = 0xF, //15
        SITMODE_QUEUE = 0x10, //16
        SITMODE_VIP_CREATE_TABLE = 0x11, //17
        SITMODE_VIP_ANSWER_INVITE = 0x12, //18
        SITMODE_HIGH_FIXED_TABLE = 0x13, //19
        SITMODE_NEW_TABLE = 0x14, //20
        SITMODE_SNG_SINGUP = 0x41, //65 sng发牌阶段,玩家由报名状态切换到坐下状态
        SITMODE_MTT_SITDOWN = 0x4B, //75 MTT坐下
        SITMODE_MTT_SITDOWNVIEW = 0x4C, //76
        SITMODE_TELRONOR_CREATE_TABLE = 0x65, //101 创建私密赛
        SITMODE_TELRONOR_VISITOR_CREATE_TABLE = 0x66, //102
        SITMODE_TELRONOR_INVITE = 0x67, //103
        SITMODE_TELRONOR_VISITOR_INVITE = 0x68, //104
        SITMODE_TELRONOR_INVITE_CHOOSESEATES = 0x6F, //111
        SITMODE_TELRONOR_INVITE_ANSWER_INVITE = 0x73, //115
        SITMODE_TELRONOR_GROUP_OPENGAME = 0x78, //120
        SITMODE_TELRONOR_GROUP_JOINGAME = 0x79, //121
    }

    /// <summary>
    /// There is no member for 0, so a default TRANSMIT_DSTID matches neither destination.
    /// </summary>
    public enum TRANSMIT_DSTID
    {
        DST_PREACTION_SVR = 0x1, //1
        DST_ITEM_SVR = 0x2, //2
    }

    /// <summary>
    /// Kick reasons split into a group from 0 to 6 and a second group from 1000 to 1010, plus 1100.
    /// Values in the gaps have no name.
    /// </summary>
    public enum KICK_REASON
    {
        KICK_UPGRADE = 0x0, //0
        KICK_MULTILOGIN = 0x1, //1
        KICK_DULL = 0x2, //2
        KICK_CLEAR = 0x3, //3
        KICK_BY_PLAYER = 0x4, //4
        KICK_STOP_SVC = 0x5, //5
        KICK_BY_ADMIN = 0x6, //6
        KICK_OFFLINE = 0x3E8, //1000
        KICK_NOMONEY = 0x3E9, //1001
        KICK_NOREADY = 0x3EA, //1002
        KICK_NOSTART = 0x3EB, //1003
        KICK_ACTION_EXCEPTION = 0x3EC, //1004
        KICK_CLUB_EXIT = 0x3ED, //1005
        KICK_HOST_EXIT = 0x3EE, //1006
        KICK_BUY_CHIP_ERR = 0x3EF, //1007
        KICK_EXCHANGE_TABLE = 0x3F0, //1008
        KICK_SNG_GAMEOVER = 0x3F1, //1009
        KICK_MTT_GAMEOVER = 0x3F2, //1010
        KICK_TELRONOR_GAMETIME = 0x44C, //1100
    }

    /// <summary>
    /// Channel types start at 1, so 0, the default value of this enum, is not a named channel.
    /// </summary>
    public enum UID_CHANNEL_TYPE
    {
        UID_CHANNEL_TYPE_QQGAME = 1,
        UID_CHANNEL_TYPE_QZONE = 2,
        UID_CHANNEL_TYPE_TEXAS_SELF = 3,
    }

    public enum MESSAGE_TYPE
    {
        MESSAGE_TEXT = 0x0,
        MESSAGE_AUDIO = 0x1,
        MESSAGE_VIPBIAOQING = 0x2,
    }

    /// <summary>
    /// Unlike ROOM_EVENTID, value 0 here is a real event (EV_VIEW_ENTER), so a default-initialised
    /// field reads as an enter event rather than as no event.
    /// </summary>
    public enum VIEW_EVENTID
    {
        EV_VIEW_ENTER = 0x0, //0
        EV_VIEW_STANDUP = 0x1, //1
        EV_VIEW_LEAVE = 0x2, //2
        EV_VIEW_SITDOWN = 0x3, //3
        EV_VIEW_COINCHG = 0x4, //4
    }

    /// <summary>
    /// PKFLAG_HY (1), PKFLAG_CRYPT (2) and PKFLAG_SHOW_TERM (4096, bit 12) are distinct bits that
    /// can be combined, e.g. 1 | 4096 = 4097. PKFLAG_OWN is 0, so a bitwise AND with it always
    /// yields 0, and it can only be matched by equality.
    /// </summary>
    public enum PKFLAG
    {
        PKFLAG_OWN = 0x0, //0
        PKFLAG_HY = 0x1, //1
        PKFLAG_CRYPT = 0x2, //2
        PKFLAG_SHOW_TERM = 0x1000, //4096
    }

    public enum GAME_SIGNUP_TYPE
    {
        GAME_SIGNUP_TYPE_CASH = 0x0,
        GAME_SIGNUP_TYPE_TICKETS = 0x1,
    }

    /// <summary>
    /// Identity values are single bits: 1 (bit 0), 536870912 (bit 29) and 1073741824 (bit 30).
    /// Admin plus both VIP bits gives 0x60000001. All three fit in a signed int, whose bit 31 is
    /// the sign bit.
    /// </summary>
    public enum IDENTIFY
    {
        IDENTIFY_ADMIN = 0x1,
        IDENTIFY_SUPERQQ_VIP = 0x20000000, //536870912
        IDENTIFY_MBGAME_VIP = 0x40000000, //1073741824 勿扰标志
    }

    /// <summary>
    /// Only ZONE_TYPE_CASH has an explicit value, and the others take 1, 2 and 3 by position.
    /// Inserting a member before ZONE_TYPE_VIP would therefore renumber every later member.
    /// </summary>
    public enum RACE_ZONE_TYPE
    {
        ZONE_TYPE_CASH = 0, //现金赛
        ZONE_TYPE_SNG,     //SNG
        ZONE_TYPE_MTT,     //MTT
        ZONE_TYPE_VIP,     //VIP场
    }

    /// <summary>
    /// IED_Succeed is 10000. Most errors lie above it, but the two quick-find errors (9989, 9991)
    /// lie below it. Only equality with 10000 separates success from every listed error; a "greater
    /// than 10000" test for failure would miss those two.
    /// </summary>
    public enum IED_RESULT_ID
    {
        IED_ERR_QUICK_FIND_ERROR = 9989,
        IED_ERR_QUICK_FIND_NOTHING = 9991, // 极速查询无结果
        IED_Succeed = 10000,
        IED_ERR_InvalidDestFE = 10001,
        IED_ERR_InvalidSrcFE = 10002,
        IED_ERR_MultiLogin = 10003,
        IED_ERR_InvalidUin = 10004,
        IED_ERR_ServerFull = 10005,
        IED_ERR_NoInfo = 10006,
        IED_ERR_InvalidServerID = 10007,
        IED_ERR_InvalidRoomID = 10008,
        IED_ERR_InvalidTableID = 10009,
        IED_ERR_InvalidPlayerID = 10010,
        IED_ERR_ServersOverFlow = 10011,
        IED_ERR_PlayersOverFlow = 10012,
        IED_ERR_InvalidCfg = 10013,
        IED_ERR_StoreCfgFailed = 10014,
        IED_ERR_InvalidSeat = 10015,
        IED_ERR_NoSeat = 10016,
        IED_ERR_InvalidTableKey = 10017,
        IED_ERR_RefuseJoin_OffRate = 10018,
        IED_ERR_RefuseJoin_NetSpeed = 10019,
        IED_ERR_RefuseJoin_Point = 10020,
        IED_ERR_RefuseJoin_PointGap = 10021,
        IED_ERR_RefuseJoin_SameIP = 10022,
        IED_ERR_StopJoin_OffRate = 10023,
        IED_ERR_StopJoin_NetSpeed = 10024,
        IED_ERR_StopJoin_Point = 10025,
        IED_ERR_StopJoin_PointGap = 10026,
        IED_ERR_StopJoin_SameIP = 10027,
        IED_ERR_PlayRefused = 10028,
        IED_ERR_InvalidAction = 10029,
        IED_ERR_PermissionDeny = 10030,
        IED_ERR_RoomFull = 10031,
        IED_ERR_TableFull = 10032,
        IED_ERR_PlayerNotOnLine = 10033,
        IED_ERR_NoFreeTable = 10034,
        IED_ERR_TooManyOpenRoom = 10035,
        IED_ERR_TooManyOpenGame = 10036,
        IED_ERR_RuleWords = 10037,
        IED_ERR_CodeFailed = 10038,
        IED_ERR_LockFailed = 10039,
        IED_ERR_UnlockFailed = 10040,
        IED_ERR_ResouceLack = 10041,
        IED_ERR_TimeOut = 10042,
        IED_ERR_System = 10043,
        IED_ERR_NotAdmin = 10044,
        IED_ERR_InvalidSysMsg = 10045,
        IED_ERR_InvalidQQClientID = 10046,
        IED_ERR_GetFriendInfo = 10047,
        IED_ERR_Uin = 10048,
        IED_ERR_InvalidDlg = 10049,
        IED_ERR_GetPlayerGameInfo = 10050,
        IED_ERR_CannotFindEmptyTable = 10051,
        IED_ERR_NotTableOwner = 10052,
        IED_ERR_CanNotCreateChatTable = 10053,
        IED_ERR_RepeateCreateChatTable = 10054,
        IED_ERR_CanNotConfigChatTable = 10055,
        IED_ERR_EnterNotInGameChatTable = 10056,
        IED_ERR_TooManyUsersOnChatTable = 10057,
        IED_ERR_SetTooManyUsersOnTable = 10058,
        IED_ERR_SetSoFewUsersOnTable = 10059,
        IED_ERR_CanNotEnterChatTable = 10060,
        IED_ERR_CanNotCancelCreateChatTable = 10061,
        IED_ERR_GetTableInfo = 10062,
        IED_ERR_NotInGame = 10063,
        IED_ERR_NoViewer = 10064,
        IED_ERR_Unknow = 10065,
        IED_ERR_InvalidGameType = 10066,
        IED_ERR_InvalidRoomInfo = 10067,
        IED_ERR_InBlackList = 10068,
        IED_ERR_GetHideUin = 10069,
        IED_ERR_InvalidCCCodeVer = 10070,
        IED_ERR_InvalidHallStamp = 10071,
        IED_ERR_CheckHallTimeOut = 10072,
        /// <summary>
        /// Numbering skips 10073–10074, 10079, 10086–10089 and 10091–10100, and codes in those gaps
        /// have no name.
        /// </summary>
        IED_ERR_RefuseJoin_InBlackList = 10075,
        IED_ERR_RefuseLogin_LimitedQQNo = 10076, //限制QQ号
        IED_ERR_AntiBot_Internal = 10077,  //小侦探判断无法进入游戏
        IED_ERR_WaitingAssignSeatInDFRomm = 10078, //等待分配桌子中，请重试
        IED_ERR_AntiTheft = 10080, //托太多
        IED_ERR_ChkDirtyTimeout = 10081, //CHECKDIRTY timeout
        IED_ERR_InterTimeOut = 10082, //内部服务调用超时
        IED_ERR_VC_Cancle = 10083, //VC创建取消
        IED_ERR_VC_Fail = 10084, //VC创建失败
        IED_ERR_View_SelfTable_Fail = 10085, // 观战自己的桌子失败
        IED_ERR_User_In_Game = 10090, //已经在game里
        IED_ERR_Recommend_JumpScene = 10101, //推荐跳到某个别的场次
        IED_ERR_Dumplicate_Lock_Fail = 10102,    //重复加锁失败

        /// <summary>
        /// After 10103 the codes move to separate blocks at 10401–10404 and 10501–10503, each a
        /// group of related entry checks.
        /// </summary>
        IED_ERR_Recommend_OutofBeginnerRoom = 10103,//推荐跳出新手房
        IED_ERR_RoomEnterChk_NoPhoto = 10401,//提示用户上传照片
        IED_ERR_RoomEnterChk_ShowQQGamePhoto = 10402,//提示用户修改为QQ游戏形象照
        IED_ERR_RoomEnterChk_ShowVideoCertificate = 10403,//提示用户修改为视频认证照
        IED_ERR_RoomEnterChk_NoVideoCertificate = 10404,//提示用户开通视频认证
        IED_ERR_MassPlayer_AssignSeatTimeOut = 10501,//群雄逐鹿-分配位置超时
        IED_ERR_MassPlayer_SitSeatFailed = 10502,//群雄逐鹿-坐下失败
        IED_ERR_MassPlayer_DelFromWaitQueue = 10503,//群雄逐鹿-等待队列超时

        /// <summary>
        /// The limit codes start a further block at 11000–11002 and 11100, well apart from the
        /// 10000-range codes.
        /// </summary>
        IED_ERR_ClearIntradayLimitOnly = 11000, //清盘用户-当日消耗额度达到上限
        IED_ERR_ExceedSystemUplimit = 11001,    //超过单次进场系统上限
        IED_ERR_ExceedPlayerUplimit = 11002,    //超过单次进场用户限制
        IED_ERR_ExceedEcSyslimit = 11100, //真金场-超过日亏损上限
    }

	/// <summary>
	/// Reward kinds run 0–6 in a row, so REWARD_GOOD_ID_COIN is also the default value.
	/// </summary>
	public enum REWARD_GOOD_ID
    {
        REWARD_GOOD_ID_COIN = 0x0, //0
        REWARD_GOOD_ID_SCORE = 0x1, //1
        REWARD_GOOD_ID_ITEM = 0x2, //2
        REWARD_GOOD_ID_QB = 0x3, //3
        REWARD_GOOD_ID_HUAFEI = 0x4, //4
        REWARD_GOOD_ID_REALGOODS = 0x5, //5
        REWARD_GOOD_ID_TICKETS = 0x6, //6 比赛门票
    }

    /// <summary>
    /// GAME_ZONE_FLG_TOUCH_SCREEN has the same value, 256, as GAME_FEATURE_MODE_TOUCH_SCREEN. The
    /// two enums are separate types, though, so comparing them needs a cast to int.
    /// </summary>
    public enum GAME_ZONE_FLAG
    {
        GAME_ZONE_FLG_TOUCH_SCREEN = 0x100,
    }

}

// 牌面花色、点数属于德州协议（MiniGameProtoTexas）
namespace MiniGameProtoTexas
{
    /// <summary>
    /// Suits are 0–3. POKER_COLOR_NUM (4) is the count of suits rather than a suit, so every valid
    /// suit value lies below it.
    /// </summary>
    public enum PokerColor
    {
        SPADE = 0,
        HEART = 1, //保留等级0
        CLUB = 2,
        DIAMOND = 3,
        POKER_COLOR_NUM = 4,
    }

    /// <summary>
    /// Ranks step by 4 from 0 (two) to 48 (ace), so value / 4 is a rank index 0–12; for example,
    /// POKER_Q = 40 gives 10. Each rank leaves room for four values, so adding a suit (0–3) gives
    /// distinct numbers 0–51, e.g. POKER_A 48 + DIAMOND 3 = 51.
    /// </summary>
    public enum PokerType
    {
        POKER_2 = 0,
        POKER_3 = 4,
        POKER_4 = 8,
        POKER_5 = 12,
        POKER_6 = 16,
        POKER_7 = 20,
        POKER_8 = 24,
        POKER_9 = 28,
        POKER_10 = 32, //保留等级8
        POKER_J = 36, //保留等级9
        POKER_Q = 40, //保留等级10
        POKER_K = 44, //保留等级11
        POKER_A = 48, //保留等级A king和A不能组成顺子(JQKA)
    }
}

namespace MiniGameClientProto
{

    /// <summary>
    /// Interact types form two groups, 0–5 and 100–104, with no members between them.
    /// </summary>
    public enum InteractType
    {
        /// <summary>
        /// 表情道具
        /// </summary>
        TOMATO = 0,
        ROSE = 1,
        CHICKEN = 2,
        WATER = 3,
        BOMB = 4,

        // 水晶球火红色
        FOLLOW = 5,

        /// <summary>
        /// This second group starts at 100, leaving room for further members after FOLLOW (5)
        /// without colliding.
        /// </summary>
        KISS = 100,
        DOG = 101,
        TOUJI = 102,
        SOUL = 103,
        DAGGER = 104


    }

    public enum GSM_TYPE
    {
        GSM_TYPE_BROADCAST = 0x0, //0
        GSM_TYPE_MULTICAST = 0x1, //1
        GSM_TYPE_UNICAST = 0x2, //2
    }

    public enum GSM_TRANSMIT_TYPE
    {
        GSM_TRANSMIT_TYPE_HORN = 0x0, //0 小喇叭
        GSM_TRANSMIT_TYPE_TIMER = 0x1, //1 定时消息
        GSM_TRANSMIT_TYPE_EVENT = 0x2, //2 关键事件消息
        GSM_TRANSMIT_TYPE_DEFAULT = 0x3, //3 其他消息
    }

    /// <summary>
    /// Role values rise with rank: master 100 sits above manager 90, which sits above member 1.
    /// Comparing the numbers therefore orders the roles, and 0, the default, is no role.
    /// </summary>
    public enum GROUP_POSITION
    {
        POSITION_MASTER = 100,
        POSITION_MANAGER = 90,
        POSITION_MEMBER = 1,
    }

    /// <summary>
    /// Members take 0, 1 and 2 by position, so their order is their value, and moving one changes
    /// its number.
    /// </summary>
    public enum GROUP_MSG_TYPE
    {
        GROUP_MSG_INVIT = 0,
        GROUP_INVIT_AGREE,
        GROUP_INVIT_REFUSE,
    }

    /// <summary>
    /// Values run 0–4 in a row, with MSGTYPE_NULL as 0, the default value.
    /// </summary>
    public enum MSGTYPE
    {
        MSGTYPE_NULL = 0x0, //0
        MSGTYPE_REQUEST = 0x1, //1
        MSGTYPE_RESPONSE = 0x2, //2
        MSGTYPE_NOTIFY = 0x3, //3
        MSGTYPE_NOTIFY_ACK = 0x4, //4
    }

    /// <summary>
    /// Room events run 0 to 19 with no gaps, and EV_NULL (0) is what a default-initialised value
    /// reads as.
    /// </summary>
    public enum ROOM_EVENTID
    {
        EV_NULL = 0x0, //0
        EV_ENTER = 0x1, //1
        EV_LEAVE = 0x2, //2
        EV_SITDOWN = 0x3, //3
        EV_STANDUP = 0x4, //4
        EV_START = 0x5, //5
        EV_LOCKTABLE = 0x6, //6
        EV_VIEWGAME = 0x7, //7
        EV_CANCELVIEW = 0x8, //8
        EV_GAMEOPEN = 0x9, //9
        EV_GAMECLOSE = 0xA, //10
        EV_SCORECHG = 0xB, //11
        EV_NETSPDCHG = 0xC, //12
        EV_BEKICKED = 0xD, //13
        EV_UNLOCKTABLE = 0xE, //14
        EV_BECANCELD = 0xF, //15
        EV_OFFLINE = 0x10, //16
        EV_RELOGIN = 0x11, //17
        EV_COINCHG = 0x12, //18
        EV_CONFIGINFO = 0x13, //19
    }

    /// <summary>
    /// NOCOIN (0) is the only reason, so the default value of this enum equals it.
    /// </summary>
    public enum SNGOUT_REASON
    {
        SNGOUT_REASON_NOCOIN = 0x0, //0
    }

    /// <summary>
    /// Failure is -1, which the enum's default int base allows. Success is 0, so a default value
    /// reads as success.
    /// </summary>
    public enum USERPROFILE_MODIFY_TYPE
    {
        MODIFY_TYPE_SUCC = 0,
        MODIFY_TYPE_FAIL = -1,
    }
}
