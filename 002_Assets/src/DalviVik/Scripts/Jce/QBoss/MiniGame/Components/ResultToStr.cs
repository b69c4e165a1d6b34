/*
 * Turns numeric result codes into user-facing messages through a lazily built static Hashtable
 * keyed by Const values. Codes with no entry fall back to a generic unknown-error text.
 */
namespace MiniGameClientProto
{
    public class ResultToString
    {
        private static System.Collections.Hashtable results = null;

        public ResultToString()
        {
        }

        /// <summary>
        /// Builds the table on first use, then looks nResult up. For example, 4 (RES_Err_RoomFull)
        /// returns its room-full text, while 11 (RES_Err_InvalidAction) has no entry and returns
        /// the fallback.
        /// </summary>
        private static string ToResultString(int nResult)
        {
            if (results == null)
            {
                InitErrorResult();
            }

            if (results.ContainsKey(nResult))
            {
                return (string)results[nResult];
            }

            return "未知错误";
        }

        private static void InitErrorResult()
        {
            // Hashtable.Add throws on a duplicate key, so every code added here must have a
            // distinct value.
            results = new System.Collections.Hashtable();
            results.Add(Const.RES_Err_Invalid_Param, "参数错误");
            results.Add(Const.RES_Err_InvaildPlatform, "游戏对此游戏平台不支持");
            results.Add(Const.RES_Err_InvalidUin, "非法的身份");
            results.Add(Const.RES_Err_RoomFull, "房间已满无法进入");
            results.Add(Const.RES_Err_MoneyTooLow, "游戏币太少不能进入房间");
            results.Add(Const.RES_Err_RoomID, "无效的RoomID号");
            results.Add(Const.RES_Err_NoSeat, "该位置已经有人坐下了");
            results.Add(Const.RES_Err_InvalidSeat, "座位非法");
            results.Add(Const.RES_Err_InvalidTableKey, "该桌子已经加锁");
            results.Add(Const.RES_Err_RefuseJoin, "被拒绝加入");
            results.Add(Const.RES_Err_TableFull, "桌位已经满员");
            results.Add(Const.RES_Err_NotFindUser, "获取用户信息失败");
        }
    }

}
