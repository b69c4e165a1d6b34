/*
 * Maps result codes to display text through a static table filled when the class loads. A code
 * missing from the table gets a generic text that includes the number.
 */
using System.Collections.Generic;
using MiniGameClientProto;

namespace TelroNor
{
	// 服务器结果码转提示文字
	public class ErrorMessage
	{
		/// <summary>
		/// Keys must all differ, because the collection initializer calls Add, which throws on a
		/// repeated key, and the class would then fail to initialize.
		/// </summary>
		private static Dictionary<int, string> messages = new Dictionary<int, string>()
		{
			{ EC.SUCCESS, "成功" },
			{ (int)GameError.UNKNOW_ERROR, "未知错误" },
			{ (int)GameError.NET_TIME_OUT, "网络超时，请稍后再试" },
			{ (int)GameError.NET_IO_ERROR, "网络错误" },
			{ (int)GameError.NET_NOT_REACHALE, "网络不可用，请检查网络" },
			{ Const.RES_Fail, "操作失败" },
			{ Const.RES_Err_Invalid_Param, "参数错误" },
			{ Const.RES_Err_InvalidUin, "非法的身份" },
			{ Const.RES_Err_RoomFull, "房间已满" },
			{ Const.RES_Err_MoneyTooLow, "金币不足" },
			{ Const.RES_Err_NoSeat, "该位置已经有人坐下了" },
			{ Const.RES_Err_InvalidSeat, "座位无效" },
			{ Const.RES_Err_TableFull, "牌桌已满" },
			{ Const.RES_Err_NotFindUser, "查无此人" },
			{ Const.RES_Err_TableNotCreated, "牌局不存在" },
			{ Const.RES_Err_TableDismissed, "牌局已解散" },
			{ Const.RES_Err_Other, "未知错误" },
			{ Const.RES_Err_TimeOut, "请求超时" },
			{ Const.RES_Err_InvalidTablePassword, "房间密码错误" },
			{ Const.RES_Err_InvalidTableExpired, "牌局已结束" },
			{ Const.RES_Err_NotTableHost, "只有房主才能操作" },
			{ Const.RES_Err_SitGameStarted, "牌局已开始，无法加入" },
			{ Const.RES_Err_HighScoreRefused, "金币超出该场次上限" },
			{ Const.RES_Err_TableViewFull, "观战位已满" },
			{ Const.RES_Err_Mutil_Login, "帐号在其他地方登录" },
			{ Const.RES_Err_IsNotMemofGroup, "您不是该群成员" },
		};

		public static string EcodeToString(int ecode)
		{
			string msg;
			if (messages.TryGetValue(ecode, out msg))
			{
				return msg;
			}
			// Example: an unlisted code 9999 returns the prefix followed by 9999.
			return "错误码 " + ecode;
		}
	}
}
