/*
 * Holds the client's display text as compile-time constants and joins them to the protocol's LGame
 * through inheritance, so one type name reaches both sets of constants.
 */
namespace TelroNor
{
	// 界面文字；坐下结果码继承自 MiniGameClientProto.LGame
	public class LGame : MiniGameClientProto.LGame
	{
		/// <summary>
		/// These are const, so callers in other assemblies copy the values when they compile and
		/// keep the old values until they are rebuilt.
		/// </summary>
		public const int ERR_SUCCESS = 0;

		// 牌型
		public const string CARDTYPE_NONE = "高牌";
		/// <summary>
		/// The hand names, with the one just above, run from weakest to strongest. The help texts
		/// list the same ranking from strongest down as a separate copy.
		/// </summary>
		public const string CARDTYPE_PAIR = "一对";
		public const string CARDTYPE_TWOPAIR = "两对";
		public const string CARDTYPE_ThreeOfAKind = "三条";
		public const string CARDTYPE_Straight = "顺子";
		public const string CARDTYPE_Flush = "同花";
		public const string CARDTYPE_FullOfHouse = "葫芦";
		public const string CARDTYPE_FourOfAKind = "四条";
		public const string CARDTYPE_StraightFlush = "同花顺";
		public const string CARDTYPE_RoyalStraightFlush = "皇家同花顺";

		// 登录（LoginTips 会在后面补上省略号）
		public const string LOGIN_AUTHING = "正在授权";
		public const string LOGIN_ING = "正在登录";
		public const string LOGIN_ENTER = "正在进入游戏";
		public const string LOGIN_NETERROR = "网络连接失败，请检查网络后重试";
		public const string LOGIN_FAIL_TIMEOUT = "登录超时，请重试";
		public const string LOGIN_FAIL_NEEDUPGRAD = "当前版本过低，请升级到最新版本";
		public const string LOGIN_FAIL_SERVERUPGRADE = "服务器正在升级维护，请稍后再试";
		public const string LOGIN_FAIL_FORBIDEN = "您的帐号已被冻结";
		public const string LOGIN_FAIL_COMMON = "登录失败，请重试";
		public const string WEIXIN_NOT_INSTALL = "您还没有安装微信，请先安装微信";
		/// <summary>
		/// Line breaks and quoted words are written as escapes inside this single literal.
		/// </summary>
		public const string USE_PROTOCOL = "欢迎使用微扑克！\n\n1. 本游戏仅供娱乐，游戏中的金币和钻石只能在游戏内使用，不能兑换现金或实物。\n2. 请文明游戏，不得发布违法、低俗或侵犯他人权益的内容。\n3. 禁止使用外挂、作弊或利用漏洞获利，违者将被封号。\n4. 我们会保护您的个人信息，仅用于提供游戏服务。\n\n点击\"确定\"表示您已阅读并同意以上协议。";

		// 牌局与群
		public const string INFO_JOIN_ROOM_WAIT = "正在进入牌局，请稍候...";
		public const string INFO_GROUP_CREATE_FAIL = "创建群失败";
		public const string INFO_GROUP_CREATE_SUCCESS = "创建群成功";
		public const string INFO_GROUP_NAME_IS_NULL = "群名称不能为空";
		/// <summary>
		/// Same text as the NET_TIME_OUT entry in ErrorMessage, but a separate copy, so editing one
		/// leaves the other unchanged.
		/// </summary>
		public const string ERR_TIME_OUT = "网络超时，请稍后再试";
		public const string DEL_GROUP_PROMIT = "解散后群成员和群消息都将清空，确定要解散该群吗？";
		public const string RETREAT_GROUP_PROMIT = "确定要退出该群吗？";
		public const string GROUP_POSITION_HOST = "群主";
		public const string GROUP_POSITION_MANAGER = "管理员";
		public const string ERR_SITDOWN_TIME_OUT = "牌局已开始太久，无法加入";
		public const string GAME_TIMEOUT_STANPUP2VIEW_TIPS = "您连续两次超时未操作，已站起旁观";

		// 大厅与更多
		public const string MAIN_SCENE_SENDING_LOG = "日志正在发送，请稍后再试";
		public const string MORE_SCENE_TEXT_NO_SIGNATURE = "这个人很懒，什么也没有留下";
		public const string ABOUT_SCENE_TEXT_MALE = "男";
		public const string ABOUT_SCENE_TEXT_FELMALE = "女";
		/// <summary>
		/// The iOS and Android about texts differ only in their first line, so their shared part
		/// has to be kept in step by hand.
		/// </summary>
		public const string ABOUT_SCENE_TEXT2 = "微扑克 iPhone 版\n\n和朋友组局玩德州扑克：建群、开局、邀请好友，随时随地来一局。\n游戏仅供娱乐，不涉及任何现金交易。";
		public const string ABOUT_SCENE_TEXT3 = "微扑克 Android 版\n\n和朋友组局玩德州扑克：建群、开局、邀请好友，随时随地来一局。\n游戏仅供娱乐，不涉及任何现金交易。";
		public const string HELP_SCENE_TEXT_iOS = "如何开局：在大厅点击\"创建牌局\"，选好盲注和时长后开始。\n如何加入：点击大厅里的牌局，或输入六位房间密码。\n打牌：轮到您时可以弃牌、看牌、跟注、加注或全下。\n牌型从大到小：皇家同花顺、同花顺、四条、葫芦、同花、顺子、三条、两对、一对、高牌。\n充值：在商城用 App Store 购买钻石，再用钻石兑换金币。";
		/// <summary>
		/// Differs from the iOS help text only in its last line, which leaves out the store name.
		/// </summary>
		public const string HELP_SCENE_TEXT_Android = "如何开局：在大厅点击\"创建牌局\"，选好盲注和时长后开始。\n如何加入：点击大厅里的牌局，或输入六位房间密码。\n打牌：轮到您时可以弃牌、看牌、跟注、加注或全下。\n牌型从大到小：皇家同花顺、同花顺、四条、葫芦、同花、顺子、三条、两对、一对、高牌。\n充值：在商城购买钻石，再用钻石兑换金币。";
		public const string DISCLAIMER_TEXT = "免责声明\n\n本游戏仅供娱乐，游戏内的金币和钻石为虚拟道具，不具有任何现实价值，不能兑换现金或实物。严禁利用本游戏进行赌博等违法活动，一经发现将封停帐号并依法处理。";
	}
}
