/*
 * A row in the group notification list for accepting or ignoring either a group invitation (type
 * 0) or a request to join a group (type 1). Each button attaches this row as a listener for the
 * matching GroupModel result event and sends the request. OnFireEvent detaches the listener after
 * handling the reply, so each request waits for one result. The notification's operate field holds
 * the outcome (0 pending, 1 accepted, 2 ignored), and UpdateView hides the buttons once it is
 * nonzero.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
	public class GroupNotifyItem : ItemRender,IEventListener
	{
		/// <summary>
		/// Optional callbacks invoked when accept or ignore is pressed, before the request is sent.
		/// </summary>
		public TKCallback.FunVoid okHandler;
		public TKCallback.FunVoid ignoreHandler;

		public HeadIcon icon;

		public Text nameText;
		public Text descText;
		public Text timeText;

		public Button okButton;
		public Button ignoreButton;
		public Text hasOperateText;

		public MiniGameClientProto.TGroupNotify groupNotify
		{
			get
			{
				return data as MiniGameClientProto.TGroupNotify;
			}
		}

		protected override void InitUI ()
		{
			base.InitUI();

			okButton.onClick.AddListener (delegate {
				if(okHandler != null)
				{
					okHandler();
				}

				// Accept sends agreeType 1 and leaves operate at 0 until a success reply marks the
				// notification accepted.
				if(groupNotify.eGroupNotifyType == 0)
				{
					//同意被邀请
					RequestAgreeGroupApply(1);
				}
				else
				{
					//表示同意入群申请
					RequestAgreePersonalApply(1);
				}
			});

			ignoreButton.onClick.AddListener (delegate {
				
				// Ignore records operate 2 and saves it at once, before any reply, then sends
				// agreeType 2.
				groupNotify.operate = 2;
				GroupModel.Instance.SaveGroupNotifyToDic();
				
				if(ignoreHandler != null)
				{
					ignoreHandler();
				}

				if(groupNotify.eGroupNotifyType == 0)
				{
					RequestAgreeGroupApply(2);
				}
				else
				{
					RequestAgreePersonalApply(2);
				}
			});
		}

		private void RequestAgreeGroupApply(int agreeType)
		{
			// Passing true attaches this row; OnFireEvent passes false to detach it after the
			// reply.
			EventDispatcherManager.instance.AttachListener<ModelEvent> (this, ModelEvent.OnAgreeGroupApply, true);
			
			GroupModel.Instance.RequestAgreeGroupApply (agreeType, groupNotify.iGroupId);

		}

		private void RequestAgreePersonalApply(int agreeType)
		{
			EventDispatcherManager.instance.AttachListener<ModelEvent>(this, ModelEvent.OnAgreeApplyJoin, true);

			GroupModel.Instance.RequestAgreeJoinGroup (groupNotify.iGroupId, groupNotify.lUin, agreeType);
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();

			if (groupNotify != null) {
				hasOperateText.gameObject.SetActive(false);
				okButton.gameObject.SetActive(true);
				ignoreButton.gameObject.SetActive(true);

				// A join request shows the applicant's nickname, with the uin as the alternative
				// text. An invitation shows the group name.
				if (groupNotify.eGroupNotifyType == 1)
				{
					UIUtils.SetCutText(nameText,groupNotify.sNickName, groupNotify.lUin.ToString(), 238);
					UIUtils.SetCutText(descText,groupNotify.sApplyMsg, string.Empty, 380);

					descText.text = groupNotify.sApplyMsg;
				}
				else if (groupNotify.eGroupNotifyType == 0)
				{
					UIUtils.SetCutText(nameText,groupNotify.sGroupName, string.Empty, 238);
					UIUtils.SetCutText(descText,groupNotify.sApplyMsg, string.Empty, 380);
				}

				// The buttons are made visible first and then replaced by the status label for any
				// handled notification. operate 1 reads as accepted, and any other value reads as
				// ignored.
				if(groupNotify.operate != 0)
				{
					okButton.gameObject.SetActive(false);
					ignoreButton.gameObject.SetActive(false);
					hasOperateText.gameObject.SetActive(true);
				}

				if(groupNotify.operate == 1)
				{
					hasOperateText.text = "已接受";
				}
				else
				{
					hasOperateText.text = "已忽略";
				}

				icon.UpdateHeadUrl(groupNotify.strFaceUrl);

				SetTimeTextTime (groupNotify.lMessageTime);
			}
		}

		protected void SetTimeTextTime(long time)
		{
			if(time == 0)
			{
				timeText.text = string.Empty;
				return;
			}

			timeText.text = UIUtils.DateTimeDesc(TKUtils.NewDate(time*1000));
		}

		public bool OnFireEvent (uint dispatcherId, uint key, object param1, object param2)
		{
			if (key == (uint)ModelEvent.OnAgreeGroupApply) {
				short ecode = (short)param1;

				if(ecode == (short)EC.SUCCESS)
				{
					// Only a pending notification is marked accepted and saved, so one already
					// ignored keeps operate 2. A success reply still opens the group info panel
					// when GroupModel holds that group.
					if(groupNotify != null && groupNotify.operate == 0)
					{
						groupNotify.operate = 1;
						GroupModel.Instance.SaveGroupNotifyToDic();
					}

					UpdateView();

					GroupData group = GroupModel.Instance.GetGroupData(groupNotify.iGroupId,false);
					
					if(group != null)
					{
						GroupModel.Instance.currShowGroupId = group.groupId;
						
						GameObject groupInfo = MainScene.instance.CreatePanel("GroupInfoPanel");
						
						MainScene.instance.ShowPanel(groupInfo);
					}
					else
					{
						TKLog.Debug("server dont has the group data!");
					}
				}
				else
				{
					InfoPanel.ShowInfoPanel(string.Empty + ErrorMessage.EcodeToString(ecode), InfoPanel.OK);
				}

				// The listener is detached on success and failure alike, so the next button press
				// must attach it again.
				EventDispatcherManager.instance.AttachListener<ModelEvent>(this, ModelEvent.OnAgreeGroupApply, false);
			}
			else if(key == (uint)ModelEvent.OnAgreeApplyJoin)
			{
				short ecode = (short)param1;

				if(ecode == (short)EC.SUCCESS)
				{
					UpdateView();

					// For a join request, the accepted state is set in memory but not saved here.
					// The applicant's member entry in the group is then updated from the
					// notification.
					if(groupNotify != null && groupNotify.operate == 0)
					{
						groupNotify.operate = 1;
					}
					
					UpdateView();

					
					if(groupNotify != null)
					{
						GroupData group = GroupModel.Instance.GetGroupData(groupNotify.iGroupId,false);
						
						if(group != null)
						{
							GroupMemberData member = group.GetMember(groupNotify.lUin, true);

							if(member != null)
							{
								member.Update(groupNotify);
							}
							else
							{
								TKLog.Debug("memberdata is null:" + groupNotify.lUin);
							}
						}
					}
				}
				else
				{
					InfoPanel.ShowInfoPanel("同意失败：" + ErrorMessage.EcodeToString(ecode), InfoPanel.OK);
				}

				EventDispatcherManager.instance.AttachListener<ModelEvent>(this, ModelEvent.OnAgreeApplyJoin, false);
			}

			return false;
		}

		public int GetListenerPriority (uint eventKey)
		{
			return 0;
		}
	}
}
