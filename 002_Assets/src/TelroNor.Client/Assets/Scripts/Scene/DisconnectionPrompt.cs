/*
 * Listens to the shared connection's events and, only while logged in, shows or removes a prompt
 * under the id PANEL_ID.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
	// 常驻对象上的断线提示：登录后连接断开时提示正在重连，重连失败时让玩家重试（登录中的失败由登录界面提示）
	public class DisconnectionPrompt : MonoBehaviour
	{
		private const string PANEL_ID = "disconnectionPrompt";

		void Start()
		{
			// GameSystem.instance is set in an Awake, which runs before any Start in the same
			// scene load.
			GameSystem.instance.connection.netConnectionCallback += OnNetEvent;
		}

		private void OnNetEvent(NetConnectionLorretra.NetEvent netEvent)
		{
			if (LoginModel.instance.loginStatus != LoginStatus.LOGINED)
			{
				return;
			}
			if (netEvent == NetConnectionLorretra.NetEvent.Close)
			{
				InfoPanel.ShowInfoPanel("网络连接断开，正在重连", 0, 0f, true, null, PANEL_ID);
			}
			else if (netEvent == NetConnectionLorretra.NetEvent.Success)
			{
				InfoPanel.RemoveInfoPanel(PANEL_ID);
			}
			else if (netEvent == NetConnectionLorretra.NetEvent.RetryFail || netEvent == NetConnectionLorretra.NetEvent.NotReachable)
			{
				// The retry button ignores which flag came back and simply starts a new connect.
				InfoPanel.ShowInfoPanel(LGame.LOGIN_NETERROR, InfoPanel.OK, 0f, true, (flag, timedOut) => {
					GameSystem.instance.connection.ConnectServer();
				}, PANEL_ID, "重试");
			}
		}
	}
}
