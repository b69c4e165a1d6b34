/*
 * Shows one group's details (name, owner, member heads, id and intro) and lets the current user
 * share, apply to join, leave or delete the group, manage members or edit the group, depending on
 * their membership. InitUI wires the buttons and then assigns GroupModel's current group through
 * the groupData setter. The setter moves the UpdateFinish subscription to the new group, draws
 * whatever is already loaded and requests fresh info. UpdateView runs on each data update, and
 * model events report the results of join, exit and info requests. The subscription is dropped
 * when the group is replaced or the panel is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

namespace TelroNor
{
	public class GroupInfoPanel : MainNextPanel
	{
		public Text groupNameText;

		public Text groupNameText2;

		public Image backgroud;

		public HeadIcon groupOwnerHead;

		public Text groupWonerNameText;

		public Text memberTitle;

		public HeadIcon[] memberHeadIcons;

		public GameObject[] headOutlines;

		public Text descText;

		public Text numText;

		public Button shareButton;

		public Button memeberManagerButton;

		public Button modifyGroupInfoButton;

		public Button applyButton;

		public GameObject groupOwnerRight;

		public Button exitButton;

		private GroupData _groupData;

		/// <summary>
		/// The failure dialog is shown under this id so the earlier dialog with the same id can be
		/// removed before a new one appears.
		/// </summary>
		private string getGroupInfoFailPanleId = "GetGroupInfoFailPanleId";

		/// <summary>
		/// The setter never writes the field directly: it goes through InitPanelWithGroupData so
		/// the event subscription always follows the stored group.
		/// </summary>
		public GroupData groupData {
			get {
				return _groupData;
			}
			set {
				InitPanelWithGroupData(value);
			} 
		}	



		protected override void InitUI ()
		{
			base.InitUI ();

			// The member manager panel is handed this same GroupData object, not a copy made here.
			memeberManagerButton.onClick.AddListener (delegate() {
				var groupManagerPLobj = MainScene.instance.CreatePanel ("GroupMemberManagerPanle");
				groupManagerPLobj.GetComponent<GroupMemberManagerPanle>().groupData = groupData;
				MainScene.instance.ShowPanel(groupManagerPLobj);
			}); 

			// Hidden while LoginModel reports review mode; UpdateView later sets this again using
			// membership as well.
			shareButton.gameObject.SetActive (!LoginModel.instance.isAppleReview ());
			shareButton.onClick.AddListener (delegate() {
				// The share text uses the host member's nickname and the group name, and
				// customInfo ends with the group id.
				var member = groupData.GetMember(groupData.groupHostUin);
				String customInfo =  0 + "-0-" + 0 + "-" + 0 + "-" + 0 + "-0-0-" + groupData.groupId;
				var shareInfo = "\""+member.nickName+"\"创建了【"+groupData.groupName+"】群，快来邀请更多的小伙伴加入吧！";
				TelroNorMsdk.instance.ShareWeixinQQSceneSession(customInfo, "微扑克", shareInfo);
			});

			applyButton.onClick.AddListener (delegate() {
				GroupModel.Instance.RequestApplyJoinGroup(groupData.groupId);
			});


			exitButton.onClick.AddListener (delegate() {
				GroupMemberData groupMemberData = groupData.GetMember(LoginModel.instance.uin);
				// Only a current member gets a confirm dialog, and the request is sent only when
				// OK is chosen.
				if(groupMemberData != null){
					if(groupMemberData.position == 100){ // 群主退出群，删除群
						InfoPanel.ShowInfoPanel(LGame.DEL_GROUP_PROMIT,InfoPanel.OK|InfoPanel.CANCEL,0f,true,delegate(int flag,bool auto) {
							if(flag == InfoPanel.OK){
								GroupModel.Instance.RequestDelGroup(groupData.groupId);
							}
						});
					}else{
						InfoPanel.ShowInfoPanel(LGame.RETREAT_GROUP_PROMIT,InfoPanel.OK|InfoPanel.CANCEL,0f,true,delegate(int flag,bool auto) {
							if(flag == InfoPanel.OK){
								GroupModel.Instance.RequestRetreatGroup(groupData.groupId);
							}
						});
					}
				}
			});


			modifyGroupInfoButton.onClick.AddListener (delegate() {
				// Only the host opens the edit panel; for anyone else the click does nothing.
				if(groupData.groupHostUin == LoginModel.instance.uin){
					var editPl = MainScene.instance.CreatePanel ("ModifyGroupInfoPanel");
					editPl.GetComponent<ModifyGroupInfoPanel>().groupData = groupData;
					MainScene.instance.ShowPanel(editPl);
				}
			});

			// Must come after the buttons are wired, because assigning through the setter
			// immediately draws the view and requests group info.
			groupData = GroupModel.Instance.currShowGroupData;
		}


		/// <summary>
		/// Unsubscribing from the old group first stops its updates from redrawing this panel. The
		/// handler is called with null because it ignores its argument, which draws cached data at
		/// once before the server refresh arrives. Assigning null only unsubscribes and leaves the
		/// view as it was.
		/// </summary>
		private void InitPanelWithGroupData(GroupData groupData){
			if(_groupData != null){
				_groupData.RemoveEventListener(IxlaRio.FlashEventType.UpdateFinish,OnGroupDataUpdateFinish);
			}
			_groupData = groupData;
			if(_groupData != null){
				_groupData.AddEventListener(IxlaRio.FlashEventType.UpdateFinish,OnGroupDataUpdateFinish);
				OnGroupDataUpdateFinish(null);
				GroupModel.Instance.RequestGetGroupInfo(groupData.groupId);
				
			}
		}

		/// <summary>
		/// Requests the group info again each time the panel is shown, so returning to it picks up
		/// changes.
		/// </summary>
		public override void ShowPanel(){
			base.ShowPanel();
			if(_groupData != null){
				GroupModel.Instance.RequestGetGroupInfo(groupData.groupId);
			}
		}

		/// <summary>
		/// Redraws only once the group reports loaded data; before that the panel keeps its
		/// previous contents.
		/// </summary>
		private void OnGroupDataUpdateFinish(IxlaRio.FlashEvent flashEvent){
			if(_groupData != null && _groupData.hasData){
				UpdateView ();
			}
		}

		protected override void InitEvent (Dictionary<IxlaRio.ModelEvent, BaseScene.EventHandler> dic)
		{
			base.InitEvent (dic);
			dic.Add (IxlaRio.ModelEvent.OnApplyJoinGroup, OnApplyJoinGroupHandle);
			dic.Add (IxlaRio.ModelEvent.OnExitGroup, OnExitGroupHandle);
			dic.Add (IxlaRio.ModelEvent.OnGetGroupInfo, OnGetGroupInfo);
		}

		/// <summary>
		/// Ignored while the panel is inactive. param1 must box a short, because unboxing any other
		/// type throws InvalidCastException. On error backPanel is set to GroupMainPanel, so the
		/// BackHandle run after OK returns there.
		/// </summary>
		protected void OnGetGroupInfo(System.Object param1, System.Object param2){
			if(gameObject.activeSelf){
				short code = (short)param1;
				if(code != LGame.ERR_SUCCESS){
					InfoPanel.RemoveInfoPanel(getGroupInfoFailPanleId);
					backPanel = "GroupMainPanel";
			
					InfoPanel.ShowInfoPanel("获取群信息失败："+ErrorMessage.EcodeToString(code),InfoPanel.OK,0f,true,delegate(int flag,bool autoTime) {
						BackHandle();
					},getGroupInfoFailPanleId);
				}
			}
		}

		protected void OnExitGroupHandle(System.Object param1, System.Object param2){
			short code = (short)param1;
			if(code == LGame.ERR_SUCCESS){
				// On success the panel currently selected in the bottom bar is recreated and
				// shown, which leaves this group page.
				MainScene.instance.ShowPanel(MainScene.instance.CreatePanel(MainScene.instance.bottomPanel.GetCurrShowPanelName()));
			}else{
				InfoPanel.ShowInfoPanel("退群失败:"+ErrorMessage.EcodeToString(code),1);
			}
		}

		protected void OnApplyJoinGroupHandle(System.Object param1, System.Object param2){
			short code = (short)param1;
			if(code == LGame.ERR_SUCCESS){
				// Both outcomes call BackHandle once the dialog's callback runs, so the panel
				// closes whether or not the application succeeded.
				InfoPanel.ShowInfoPanel("申请成功，请等待对方通过你的申请。",InfoPanel.OK,10f,true,delegate(int flag,bool timeOut) {
					BackHandle();
				});
			}else{
				InfoPanel.ShowInfoPanel("申请失败："+ErrorMessage.EcodeToString(code),InfoPanel.OK,10f,true,delegate(int flag, bool timeOut) {
					BackHandle();
				});
			}
		}

	
		protected override void UpdateView ()
		{
			base.UpdateView();

			// Nothing is drawn until the group has data, so half-loaded groups leave the old view
			// in place.
			if(groupData != null && groupData.hasData){
				groupNameText.text = groupData.groupName;
				groupNameText2.text = groupData.groupName;



				var ownerMemberData = groupData.GetMember(groupData.groupHostUin);
				groupOwnerHead.UpdateHeadUrl(ownerMemberData.faceUrl);
				IxlaRio.UIUtils.SetCutText (groupWonerNameText, ownerMemberData.nickName,"",175);
				// Icon slots are filled in member order. For example, 3 members and 8 icons show
				// slots 0–2 and hide slots 3–7 with their outlines. headOutlines must be at least
				// as long as memberHeadIcons.
				for (int i = 0; i < memberHeadIcons.Length; ++i) {
					if(i < groupData.members.Count){
						memberHeadIcons[i].UpdateHeadUrl(groupData.members[i].faceUrl);
						memberHeadIcons[i].gameObject.SetActive(true);
						headOutlines[i].SetActive(true);
					}else{
						memberHeadIcons[i].gameObject.SetActive(false);
						headOutlines[i].SetActive(false);
					}
				}

				numText.text = groupData.groupId.ToString();
				// The count in the title is the full member count, even when there are more
				// members than icon slots.
				memberTitle.text = "成员("+groupData.members.Count+")";
				if(groupData.groupIntro != null){
					descText.text = groupData.groupIntro;
				}else{
					descText.text = "暂无";
				}

				// Membership decides which of the apply, share and exit buttons appear.
				var myMemberData = groupData.GetMember(LoginModel.instance.uin);
				if(myMemberData == null){ // 不是群成员
					applyButton.gameObject.SetActive(true);
					shareButton.gameObject.SetActive(false);
					exitButton.gameObject.SetActive(false);
					groupOwnerRight.SetActive(false);
				}
				else{
					shareButton.gameObject.SetActive(true);
					applyButton.gameObject.SetActive(false);
					exitButton.gameObject.SetActive(true);
					// Any position other than 1, for example 90 or 100, shows the owner-rights
					// area.
					groupOwnerRight.SetActive(myMemberData.position!=1); // 1 为成员的身份
				}
				// Runs after both branches, so share is shown only for members and only outside
				// review mode.
				shareButton.gameObject.SetActive(myMemberData != null && !LoginModel.instance.isAppleReview ());
			}
		}

		private static GameObject CreateHeadIcon(RectTransform parentRT)
		{

			GameObject headIconObject=new GameObject();

			RectTransform headIconRT=headIconObject.AddComponent<RectTransform>();

			headIconRT.SetParent(parentRT,false);
			headIconRT.localPosition=Vector3.zero;
			headIconRT.localScale=Vector3.one;
			headIconRT.anchorMin=Vector2.zero;
			headIconRT.anchorMax=Vector2.one;

			Image headImg=headIconObject.AddComponent<Image>();
			HeadIcon head=headIconObject.AddComponent<HeadIcon>();
			return headIconObject;
		}


		/// <summary>
		/// Unsubscribing here stops the group data from calling back into a destroyed panel.
		/// </summary>
		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			if(_groupData != null){
				_groupData.RemoveEventListener(IxlaRio.FlashEventType.UpdateFinish,OnGroupDataUpdateFinish);
				_groupData = null;
			}

		}
	}
}
