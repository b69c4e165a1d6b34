/*
 * Gives the sit-down result names the values of the shared Const result codes, so a check of
 * nResultID against these names follows whatever Const defines.
 */
namespace MiniGameClientProto
{
    // 坐下结果（TMsgResponseSitDown.nResultID）
    public class LGame
    {
        /// <summary>
        /// This is the success case; each other constant names one reason a sit-down was refused.
        /// </summary>
        public const int LS_NO_ERROR = Const.RES_Succeed;
        public const int LS_ERR_USEMONEY_MIN = Const.RES_Err_HighScoreRefused;          // 金币超过场次上限
        public const int LS_ERR_USEMONEY_NOT_ENOUGH = Const.RES_Err_MoneyTooLow;        // 金币不足
        public const int LS_ERR_LIVE_ROOM_DISAPPEAR = Const.RES_Err_TableDismissed;     // 牌局已解散
        public const int LS_ERR_WATCH_AFTER_FINISH_ROOM = Const.RES_Err_InvalidTableExpired; // 牌局已结束
        public const int LS_ERR_BOARD_ID_NOT_EXIST = Const.RES_Err_TableNotCreated;     // 牌局不存在
        public const int LS_ERR_LATE_JOIN = Const.RES_Err_SitGameStarted;               // 超时无法加入
    }
}
