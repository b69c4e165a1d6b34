/*
 * Receives MSDK callbacks and sends shares and invites. Awake stores the static instance and
 * registers two callbacks: login results go to LoginModel.OnMsdkLogin, and a wakeup is only stored
 * in LoginModel.wakeupRet. InviteToGame takes such a WakeupRet and seats the player using the
 * fields in its messageExt.
 */
using UnityEngine;
using IxlaRio;
using Msdk;

namespace TelroNor
{
	// 常驻对象上的 MSDK 观察者：登录、唤醒回调交给 LoginModel；分享和邀请
	public class TelroNorMsdk : MonoBehaviour
	{
		public static TelroNorMsdk instance;

		void Awake()
		{
			instance = this;
			WGPlatform.Instance.WGSetObserver(this, OnLoginNotify, OnWakeupNotify);
		}

		private void OnLoginNotify(LoginRet ret)
		{
			LoginModel.instance.OnMsdkLogin(ret);
		}

		private void OnWakeupNotify(WakeupRet ret)
		{
			LoginModel.instance.wakeupRet = ret;
		}

		// 分享到好友会话：微信登录分享到微信，QQ 登录分享到 QQ；custom 在对方点开时随唤醒带回（InviteToGame）
		public void ShareWeixinQQSceneSession(string custom, string title, string desc)
		{
			if (LoginModel.instance.IsQQLogin())
			{
				WGPlatform.Instance.WGSendToQQ(eQQScene.QQScene_Session, title, desc, "http://poker.example/invite?ext=" + custom, "", 0);
			}
			else
			{
				// WeChat gets the custom string as messageExt with an empty thumbnail, while QQ
				// gets it as the ext parameter of the link.
				WGPlatform.Instance.WGSendToWeixin(title, desc, "MSG_INVITE", new byte[0], 0, custom);
			}
		}

		public void WGSendToWeixinWithPhoto_Session(byte[] imgData, int imgDataLen)
		{
			WGPlatform.Instance.WGSendToWeixinWithPhoto(eWechatScene.WechatScene_Session, "MSG_SHARE", imgData, imgDataLen);
		}

		public void WGSendToQQWithPhoto_Session(byte[] imgData, int imgDataLen, string imgFilePath)
		{
			WGPlatform.Instance.WGSendToQQWithPhoto(eQQScene.QQScene_Session, imgFilePath);
		}

		// 从分享链接进来：uin-msgToken-zoneId-tableId-roomId-roomPwd-gameType-groupId，按密码和群坐下
		public void InviteToGame(WakeupRet ret)
		{
			string[] infos = ret.messageExt.Split('-');
			// With fewer than eight dash-separated parts the invite is ignored. For example,
			// "7-t-1-2-3-pw-0-45" sits down with password pw and group 45, and a group part that
			// is not a number becomes 0.
			if (infos.Length < 8)
			{
				return;
			}
			int groupId = 0;
			int.TryParse(infos[7], out groupId);
			InviteModel.instance.groupId = groupId;
			InfoPanel.ShowInfoPanel(LGame.INFO_JOIN_ROOM_WAIT, 0, 10, true, null, "createRoomInfoPanelId");
			TableModel.instance.RequestSitDown(TKUtils.Hash("sitmode", (short)MiniGameClientProto.SITDOWN_MODE.SITMODE_TELRONOR_INVITE_ANSWER_INVITE, "pwd", infos[5], "groupId", groupId));
		}
	}
}
