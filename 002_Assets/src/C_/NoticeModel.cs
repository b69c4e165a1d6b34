/*
 * Fetches the notice list with MSGID_GAMEMSG_USER_MSG_GET and sorts the reply into one disclaimer
 * and a queue of forced pop-ups. The reply handler replaces both only on a zero result. It fires
 * onNoticeList with the result code on every reply, so listeners also see failures. Callers step
 * through the queue with GetDisplayData, marking each shown item POPED to get the next one.
 */
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
	// 公告：登录后向服务器拉取一次，需强制弹出的在大厅依次弹出，免责声明给关于页面
	public class NoticeModel : BaseModel
	{
		public const int MSG_SHOW_TYPE_FORCE = 1;	// TGameMsgInfo.iMsgShowType：强制弹出
		public const int MSG_TYPE_DISCLAIMER = 2;	// TGameMsgInfo.iMsgType：免责声明

		private static NoticeModel m_Instance = null;

		public bool dataInitialized = false;
		public List<NoticeData> forceNoticeList = new List<NoticeData>();
		private NoticeData disclaimer = null;

		public static NoticeModel instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new NoticeModel();
				}
				return m_Instance;
			}
		}

		protected override void DestroyInstance()
		{
			Destory();
			m_Instance = null;
		}

		protected override void InitEvent(Dictionary<MiniGameClientProto.MSGID, BaseModel.EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, BaseModel.EventHandler> cmdidDic)
		{
			base.InitEvent(msgidDic, cmdidDic);
			msgidDic.Add(MiniGameClientProto.MSGID.MSGID_GAMEMSG_USER_MSG_GET, OnNoticeListHandler);
		}

		public QCoroutiner ReqeustNoticeList()
		{
			MiniGameClientProto.MSGID msgid = MiniGameClientProto.MSGID.MSGID_GAMEMSG_USER_MSG_GET;
			// A request already in flight is returned instead, so repeated calls do not send
			// duplicates.
			if (IsQCoroutinerRuning(msgid))
			{
				return GetQCoroutiner(msgid);
			}
			MiniGame.TGameMsgListReq tReq = new MiniGame.TGameMsgListReq();
			tReq.iUin = (int)LoginModel.instance.uin;
			tReq.iGameId = LoginModel.instance.GetGameId();

			AddTimeout(msgid, ModelEvent.onNoticeList, (short)1100, null);
			return SendMsg(msgid, tReq, true, true);
		}

		private void OnNoticeListHandler(object param1, object param2)
		{
			MiniGame.TGameMsgListRsp tResp = new MiniGame.TGameMsgListRsp();
			MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, tResp);
			TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tResp));
			// On a non-zero result, the previous lists are left as they were and dataInitialized
			// is not set.
			if (tResp.iResultId == 0)
			{
				dataInitialized = true;
				forceNoticeList.Clear();
				disclaimer = null;
				if (tResp.vecMsgList != null)
				{
					foreach (MiniGame.TGameMsgInfo msg in tResp.vecMsgList)
					{
						// A disclaimer is never queued, even when its show type is forced; if
						// several arrive, the last one is kept.
						if (msg.iMsgType == MSG_TYPE_DISCLAIMER)
						{
							disclaimer = new NoticeData(msg);
						}
						else if (msg.iMsgShowType == MSG_SHOW_TYPE_FORCE)
						{
							forceNoticeList.Add(new NoticeData(msg));
						}
					}
				}
			}
			EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.onNoticeList, (short)tResp.iResultId, null);
		}

		// 下一条还没弹出的强制公告，没有时为 null
		public NoticeData GetDisplayData()
		{
			// Returns the first item in list order that is not POPED. For example, with three
			// forced notices and the first marked POPED, the second is returned.
			foreach (NoticeData data in forceNoticeList)
			{
				if (data.displayStatus != NoticeData.DISPAY_STATUS.DISPAY_STATUS_POPED)
				{
					return data;
				}
			}
			return null;
		}

		public NoticeData GetDisclaimer()
		{
			return disclaimer;
		}
	}
}
