/*
 * Lets the user name a new group and create it. The create button checks the input, shows a
 * loading state and asks GroupModel to create the group. The later OnCreateGroup event hides the
 * loading state and reports the result. UpdateView fills the created-group counter from the
 * current user's data, and a successful OnGetUserGroup for the local uin calls InvalidView so the
 * counter refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;
using UnityEngine.Events;

namespace TelroNor
{
	public class CreateGroupPanel : MainNextPanel
	{
		public InputField inputText;
		public Button createButton;
		public Text countText;
		public CreateGroupPanel ()
		{
		}

		void OnCreateButtonClick()
		{
			// A null or empty name is rejected with an info panel before any loading state or
			// request starts. A name made only of spaces still passes.
			if(inputText.text == null || inputText.text == string.Empty)
			{
				InfoPanel.ShowInfoPanel(LGame.INFO_GROUP_NAME_IS_NULL, InfoPanel.OK, 10f, true);
				return;
			}

			showLoading (0f);

			GroupModel.Instance.RequestCreateGroup(inputText.text);
		}

		protected override void InitButtonEvent ()
		{
			base.InitButtonEvent ();

			createButton.onClick.AddListener (OnCreateButtonClick);
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();

			UserData data = UserModel.instance.GetMyUserData ();

			if (data != null) {
				List<GroupData> list = data.GetCreateGroupData ();
				// Shows the created count over the limit: 3 created groups with
				// maxCanCreateGroupCount 5 gives the label followed by "3/5".
				countText.text = "已建群数量" + list.Count + "/" + data.maxCanCreateGroupCount;
			}
		}

		protected override void InitEvent (Dictionary<ModelEvent, BaseScene.EventHandler> dic)
		{
			base.InitEvent (dic);

			dic.Add (ModelEvent.OnGetUserGroup, OnGetUserGroupHandle);
			dic.Add (ModelEvent.OnCreateGroup, OnCreateGroupHandle);
		}

		void OnGetUserGroupHandle(object param1, object param2)
		{
			short ecode = (short)param1;

			if (ecode == (short)EC.SUCCESS) {
				// param2 carries the uin whose groups arrived, so another user's group list does
				// not redraw this counter.
				if ((long)param2 == (long)LoginModel.instance.uin) {
					InvalidView();
				}
			}
		}

		void OnCreateGroupHandle(object param1, object param2)
		{
			hideLoading ();

			short ecode = (short)param1;

			// On timeout or any other error code, the panel goes back once the message box is
			// dismissed. On success, the new group's id is stored in GroupModel before
			// GroupInfoPanel is created and shown.
			if (ecode == (short)EC.TIMEOUT) {
				InfoPanel.ShowInfoPanel (LGame.INFO_GROUP_CREATE_FAIL + " : " + LGame.ERR_TIME_OUT, InfoPanel.OK, 10f, true, (flag, isTimeTout) => {
					BackHandle();
				});
			} else if(ecode != (short)EC.SUCCESS) {
				InfoPanel.ShowInfoPanel (LGame.INFO_GROUP_CREATE_FAIL + " : " + ErrorMessage.EcodeToString((short)param1), InfoPanel.OK, 10f, true, (flag, isTimeTout) => {
					BackHandle();
				});
			}
			else
			{
				InfoPanel.ShowInfoPanel(LGame.INFO_GROUP_CREATE_SUCCESS, InfoPanel.OK, 10f, true, (flag, isTimeTout) =>
				{
					GroupData data = param2 as GroupData;

					if(data != null)
					{
						GroupModel.Instance.currShowGroupId = data.groupId;
						GameObject groupInfoPanel = MainScene.instance.CreatePanel("GroupInfoPanel");
						MainScene.instance.ShowPanel(groupInfoPanel);
					}
				});
			}
		}
	}
}
