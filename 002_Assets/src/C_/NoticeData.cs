/*
 * Wraps one server notice together with its pop-up status, which starts as waiting.
 */
namespace TelroNor
{
	// 一条公告
	public class NoticeData
	{
		public enum DISPAY_STATUS
		{
			DISPAY_STATUS_WAIT,		// 还没弹出
			DISPAY_STATUS_POPED,	// 已经弹出并确认
		}

		public MiniGame.TGameMsgInfo msg;
		public DISPAY_STATUS displayStatus = DISPAY_STATUS.DISPAY_STATUS_WAIT;

		public NoticeData(MiniGame.TGameMsgInfo msg)
		{
			this.msg = msg;
		}
	}
}
