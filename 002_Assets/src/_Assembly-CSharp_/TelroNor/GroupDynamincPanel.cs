/*
 * Shows one group's chat feed and lets the user send messages, open the group's info panel, or
 * start board creation. Assigning groupData, which InitUI does last using the model's current
 * group, hooks that group's update event, refreshes the view, and requests the group's boards and
 * messages. Message and board results come back through the handlers registered in InitEvent.
 * UpdateByMessage rebuilds the grid, putting a time header before the first message of each
 * five-minute age bucket. The static return_panel_name decides where Back leads.
 */
namespace TelroNor
{
	using MiniGameClientProto;
	using System;
	using System.Collections.Generic;
	using IxlaRio;
	using UnityEngine;
	using UnityEngine.UI;

	public class GroupDynamincPanel : MainNextPanel
	{

		public Text groupNameText;
		public Button infoButton;
		public GroupMessageGrid messageGrid;
		public Button creatBoardButton;
		public Text returnText;
		private GroupData _groupData;
		public InputField chatInput;
		public Button sendButton;
		/// <summary>
		/// Static so it can be set before the panel is shown; ShowPanel reads it to pick both the
		/// return label and backPanel.
		/// </summary>
		public static string return_panel_name = "MyGroupPanel";

		protected override void InitUI()
		{
			base.InitUI();
			// Stays disabled until the input holds text; the onValueChange listener below switches
			// it on and off.
			sendButton.interactable = false;
			infoButton.onClick.AddListener(delegate {
				GameObject panel = MainScene.instance.CreatePanel("GroupInfoPanel");
				MainScene.instance.ShowPanel(panel);
			});
			this.creatBoardButton.onClick.AddListener(delegate {
				// OnGroupBoardHandle makes this button visible only after the user is found as a
				// member. The group id is stored on TableModel after the board panel is shown.
				GroupMemberData member = this.groupData.GetMember(LoginModel.instance.uin, false);
				if (member.CanCreateBoard())
				{
					GameObject panel = MainScene.instance.CreatePanel("GroupBoardPanel");
					MainScene.instance.ShowPanel(panel);
					TableModel.instance.groupIdWhoCreateBoard = this.groupData.groupId;
				}
				else
				{
					InfoPanel.ShowInfoPanel("权限不足，不能创建牌局", 1, 0f, true, null, null, string.Empty, string.Empty, null);
				}
			});
			sendButton.onClick.AddListener(delegate {
				this.chatInput.DeactivateInputField();
				// The input is cleared whether or not anything is sent, and empty text sends no
				// request.
				string str = this.chatInput.text;
				this.chatInput.text = string.Empty;
				if (!str.Equals(string.Empty))
				{
					GroupModel.Instance.RequestGroupChat(this.groupData.groupId, 0, str);
				}
			});
			chatInput.onValueChange.AddListener(delegate (string text) {
				this.sendButton.interactable = !this.chatInput.text.Equals(string.Empty);
			});
			// Assigned after every listener is in place, because the setter refreshes the view and
			// sends requests at once.
			groupData = GroupModel.Instance.currShowGroupData;
		}

		public override void ShowPanel()
		{
			base.ShowPanel();
			if (GroupDynamincPanel.return_panel_name.Equals("MyGroupPanel"))
			{
				returnText.text = "我的群";
			}
			else
			{
				returnText.text = "动态";
			}
			backPanel = GroupDynamincPanel.return_panel_name;
		}

		public GroupData groupData
		{
			get
			{
				return this._groupData;
			}
			set
			{
				// The backing field is set only inside InitPanelWithGroupData, so each assignment
				// rewires the listener and requests the data again.
				this.InitPanelWithGroupData(value);
			}
		}

		private void InitPanelWithGroupData(GroupData groupData)
		{
			// The previous group is unhooked first, so the panel listens to at most one group's
			// UpdateFinish.
			if (this._groupData != null)
			{
				this._groupData.RemoveEventListener(FlashEventType.UpdateFinish, new FlashEventHandler(this.OnGroupDataUpdateFinish));
			}
			this._groupData = groupData;
			if (this._groupData != null)
			{
				this._groupData.AddEventListener(FlashEventType.UpdateFinish, new FlashEventHandler(this.OnGroupDataUpdateFinish));
				// Refreshes at once if the group already has data. Otherwise the view waits for
				// UpdateFinish after the info request below.
				this.OnGroupDataUpdateFinish(null);
				GroupModel.Instance.RequestGroupBoard(this._groupData.groupId);
				GroupModel.Instance.RequestGroupMessage(this._groupData.groupId);
				if (!this._groupData.hasData)
				{
					GroupModel.Instance.RequestGetGroupInfo(groupData.groupId);
				}
			}
		}

		private void OnGroupDataUpdateFinish(FlashEvent flashEvent)
		{
			if ((this._groupData != null) && this._groupData.hasData)
			{
				this.InvalidView();
			}
		}

		protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
		{
			base.InitEvent(dic);
			dic.Add(ModelEvent.OnGroupMessage, new BaseScene.EventHandler(this.OnGroupMessageHandle));
			dic.Add(ModelEvent.OnGroupBoard, new BaseScene.EventHandler(this.OnGroupBoardHandle));
		}

		protected void OnGroupBoardHandle(object param1, object param2)
		{
			// param1 carries the result code as a short, and zero means success.
			short num = (short)param1;
			if (num == 0)
			{
				GroupMemberData data = this.groupData.GetMember(LoginModel.instance.uin, false);
				if (data == null)
				{
					TKLog.Debug("you not in this group!");
				}
				else
				{
					this.creatBoardButton.gameObject.SetActive(true);
				}
			}
			else
			{
				InfoPanel.ShowInfoPanel("拉取群牌局信息失败：" + num, 1, 0f, true, null, null, string.Empty, string.Empty, null);
			}
		}

		protected void OnGroupMessageHandle(object param1, object param2)
		{
			short num = (short)param1;
			if (num == 0)
			{
				this.UpdateByMessage();
			}
			else
			{
				// For these two codes, the group is also removed from the user's data and the
				// dynamic list before the error appears. Every failure returns to the previous
				// panel once the message is confirmed.
				if ((num == Const.RES_ERR_NotGroupMember) || (num == Const.RES_ERR_GETGROUPINFOFAIL))
				{
					if (this.groupData != null)
					{
						UserModel.instance.DeleteGroupDataToUserData(this.groupData.groupId, LoginModel.instance.uin);
						DynamicModel.Instance.DeleteGroup(this.groupData.groupId);
					}
					InfoPanel.ShowInfoPanel("拉取群消息失败：" + ErrorMessage.EcodeToString(num), InfoPanel.OK, 0f, true, delegate (int flag, bool autoTime) {
						this.BackHandle();
					}, null, string.Empty, string.Empty, null);
				}
				else
				{
					InfoPanel.ShowInfoPanel("拉取群消息失败：" + ErrorMessage.EcodeToString(num), InfoPanel.OK, 0f, true, delegate (int flag, bool autoTime) {
						this.BackHandle();
					}, null, string.Empty, string.Empty, null);
				}
			}
		}

		protected override void UpdateView()
		{
			base.UpdateView();
			if (this.groupData != null)
			{
				this.messageGrid.groupData = this.groupData;
				this.groupNameText.text = this.groupData.groupName;
				GroupMemberData data = this.groupData.GetMember(LoginModel.instance.uin, false);
				this.UpdateByMessage();
				// The warning appears only once hasData is true, so a group that is still loading
				// does not trigger it.
				if ((data == null) && this.groupData.hasData)
				{
					InfoPanel.ShowInfoPanel("you not in this group!", 1, 0f, true, null, null, string.Empty, string.Empty, null);
				}
			}
		}

		protected void UpdateByMessage()
		{
			List<ClientGroupMessage> groupMessages = GroupModel.Instance.GetGroupMessages(this.groupData.groupId);
			if (groupMessages == null)
			{
				groupMessages = new List<ClientGroupMessage>();
			}
			DateTime time = TKUtils.NowDate();
			long timestamp = TKUtils.GetTimestamp(time) / 1000;
			List<int> timeSlots = new List<int>();
			List<int> slotFirstIndexes = new List<int>();
			for (int i = 0; i < groupMessages.Count; i++)
			{
				long age = timestamp - groupMessages[i].lTime;
				// Messages fall into 300-second age buckets. For example, with now = 1000 and
				// lTime = 400, the age is 600 and the slot is 2, so the header later shows time
				// 1000 − 2×300 = 400. A negative slot, which comes from a message stamped well
				// ahead of now, gets no header. Each slot records only the index of its first
				// message.
				int slot = (int)age / 300;
				if ((slot >= 0) && (timeSlots.IndexOf(slot) == -1))
				{
					timeSlots.Add(slot);
					slotFirstIndexes.Add(i);
				}
			}
			// The array is sized exactly: one entry per message plus one header per distinct slot.
			object[] items = new object[timeSlots.Count + groupMessages.Count];
			int count = 0;
			for (int j = 0; j < groupMessages.Count; j++)
			{
				// A header, which is a type 0 message whose strContent holds the formatted slot
				// date, is inserted just before the first message of its slot.
				int index = slotFirstIndexes.IndexOf(j);
				if (index != -1)
				{
					ClientGroupMessage message = new ClientGroupMessage();
					message.type = 0;
					DateTime slotTime = TKUtils.NewDate((timestamp - (timeSlots[index] * 300)) * 1000);
					message.strContent = UIUtils.DateTimeDesc(slotTime);
					items[count] = message;
					count++;
				}
				items[count] = groupMessages[j];
				count++;
			}
			this.messageGrid.source = items;
		}

		protected override void OnDestroy()
		{
			if (this._groupData != null)
			{
				// Unhooking stops the group data from calling back into this destroyed panel.
				this._groupData.RemoveEventListener(FlashEventType.UpdateFinish, new FlashEventHandler(this.OnGroupDataUpdateFinish));
				this._groupData = null;
			}
			base.OnDestroy();
		}
	}
}
