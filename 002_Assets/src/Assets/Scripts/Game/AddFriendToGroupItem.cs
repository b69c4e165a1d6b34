/*
 * Draws one checkbox row for inviting a friend to a group. The toggle writes straight into the row
 * data's check flag, which the panel reads when OK is pressed. UpdateView sets the toggle back
 * from that flag.
 */
using UnityEngine.UI;

namespace TelroNor
{
	// 邀请好友入群的一行：头像、昵称、勾选
	public class AddFriendToGroupItem : ItemRender
	{
		public HeadIcon headIcon;

		public Text nameText;

		public Toggle checkToggle;

		public FriendTmpDataAddToGroup friend {
			get {
				return data as FriendTmpDataAddToGroup;
			}
		}

		protected override void InitUI ()
		{
			base.InitUI ();
			checkToggle.onValueChanged.AddListener (delegate(bool isOn) {
				if(friend != null){
					friend.check = isOn;
				}
			});
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();
			if (friend != null) {
				checkToggle.isOn = friend.check;
				headIcon.UpdateHeadUrl(friend.friendRichInfo.stProfile.sPicture);
				IxlaRio.UIUtils.SetCutText (nameText, friend.friendRichInfo.stProfile.sNickName, friend.friendRichInfo.stProfile.lUin + "", 300f);
			}
		}
	}
}
