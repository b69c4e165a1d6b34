/*
 * Lets the user pick friends to invite into groupData's group. Showing the panel requests the
 * friend list, and its arrival rebuilds the grid from friends who are not yet members. OK collects
 * the uins of checked rows and sends one invite request. The result event either goes back or
 * shows the error text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using FriendsTopProto;

namespace TelroNor
{
	// 邀请好友入群（prefab Main/AddGroupMemeberPanel）：勾选好友，确定后发出邀请
	public class AddFriendToGroupPanel : MainNextPanel
	{
		public GroupData groupData;

		public BaseGrid friendList;

		public Button okButton;

		protected override void InitButtonEvent ()
		{
			base.InitButtonEvent ();
			okButton.onClick.AddListener (delegate() {
				List<long> friends = new List<long>();
				for (int i = 0; i < friendList.source.Length; i++) {
					FriendTmpDataAddToGroup friend = friendList.source[i] as FriendTmpDataAddToGroup;
					if(friend.check){
						friends.Add(friend.friendRichInfo.stProfile.lUin);
					}
				}
				// With nothing checked, no request is sent and the panel stays open.
				if(friends.Count > 0){
					GroupModel.Instance.RequestAddFriendsToGroup(groupData.groupId, friends);
				}
			});
		}

		public override void ShowPanel ()
		{
			base.ShowPanel ();
			FriendModel.instance.RequestFriendList ();
		}

		protected override void InitEvent (Dictionary<IxlaRio.ModelEvent, EventHandler> dic)
		{
			base.InitEvent (dic);
			dic.Add (IxlaRio.ModelEvent.OnFriendList, OnFriendListHandle);
			dic.Add (IxlaRio.ModelEvent.OnAddFriendToGroup, OnAddFriendToGroupHandle);
		}

		protected void OnFriendListHandle(System.Object param1, System.Object param2){
			InvalidView ();
		}

		protected void OnAddFriendToGroupHandle(System.Object param1, System.Object param2){
			// param1 carries the result code as a boxed short; unboxing it as any other type would
			// throw InvalidCastException.
			short code = (short)param1;
			if(code == LGame.ERR_SUCCESS){
				BackHandle ();
			}else{
				InfoPanel.ShowInfoPanel("邀请失败："+ErrorMessage.EcodeToString(code),1);
			}
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();
			List<FriendTmpDataAddToGroup> rows = new List<FriendTmpDataAddToGroup>();
			List<TFriendRichInfo> friends = FriendModel.instance.GetFriendList ();
			// If the friend list or groupData is missing, the grid still gets an empty array,
			// which clears it.
			if (friends != null && groupData != null) {
				for (int i = 0; i < friends.Count; i++) {
					// Friends that GetMember finds in the group are skipped, so current members
					// never show up as candidates.
					if(groupData.GetMember(friends[i].stProfile.lUin) == null){
						FriendTmpDataAddToGroup row = new FriendTmpDataAddToGroup();
						row.friendRichInfo = friends[i];
						rows.Add(row);
					}
				}
			}
			friendList.source = rows.ToArray ();
		}
	}
}
