/*
 * Lists a group's members in a BaseGrid and shows the add-member button only to the owner or a
 * manager. Setting groupData stores it and marks the view invalid, and UpdateView refills the grid
 * from the member list. Successful position-change or member-removal events invalidate the view
 * again so the rows redraw with the updated data.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


namespace TelroNor
{
	public class GroupMemberManagerPanle : MainNextPanel
	{
		public Button addMemberButton;

		public Text groupNameText;
		
		private GroupData _groupData;

		public BaseGrid memberList;


		protected override void InitButtonEvent ()
		{
			base.InitButtonEvent ();
			addMemberButton.onClick.AddListener (delegate() {
				GameObject pl = MainScene.instance.CreatePanel("AddGroupMemeberPanel");
				// The add-member panel receives the same GroupData object shown here.
				pl.GetComponent<AddFriendToGroupPanel>().groupData = groupData;
				MainScene.instance.ShowPanel(pl);
			});

		}
		protected  override void BackHandle ()
		{
			// Goes back through MainScene's panel history; the returned panel is not used.
			var thispl = MainScene.instance.BackPanel();
		}

		public GroupData groupData {
			get {
				return _groupData;
			}
			
			set {
				_groupData = value;
				InvalidView ();
			} 
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();
			if (groupData != null) {
				groupNameText.text = _groupData.groupName;

				var myGroupMemberData = _groupData.GetMember(LoginModel.instance.uin);
				if(myGroupMemberData == null){
					addMemberButton.gameObject.SetActive(false);
				}
				else if(myGroupMemberData.position == 100 || myGroupMemberData.position == 90){ // 只有群主和管理有权力邀请人
					addMemberButton.gameObject.SetActive(true);
				}else{
					addMemberButton.gameObject.SetActive(false);
				}

				// The member list is copied into a new array on every redraw.
				memberList.source = groupData.members.ToArray();
			}
		}

		protected override void InitEvent (Dictionary<IxlaRio.ModelEvent, EventHandler> dic)
		{
			base.InitEvent (dic);
			dic.Add (IxlaRio.ModelEvent.OnDelGroupFriend, OnDelGroupFriendHandle);
			dic.Add (IxlaRio.ModelEvent.OnSetGroupPosition, OnSetGroupPositionHandle);
		}

		/// <summary>
		/// A failed position change shows the error, while a failed removal shows nothing and only
		/// success triggers a redraw.
		/// </summary>
		protected void OnSetGroupPositionHandle(System.Object param1, System.Object param2){
			short code = (short)param1;
			if(code == LGame.ERR_SUCCESS){
				InvalidView ();
			}else{
				InfoPanel.ShowInfoPanel("设置失败："+ErrorMessage.EcodeToString(code),1);
			}
		}

		protected void OnDelGroupFriendHandle(System.Object param1, System.Object param2){
			short code = (short)param1;
			if(code == LGame.ERR_SUCCESS){
				InvalidView ();
			}
		}


	}

}
