/*
 * Draws one row of a friend-or-group search result. UpdateView decodes the row's bytes into either
 * a friend profile or a group profile and leaves the other field null. The click listener set up
 * in InitUI branches on whichever field is non-null. For a friend it sends an add request and
 * hides the button. For a group it stores the group id in GroupModel and opens the group info
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using MiniGameClientProto;

namespace TelroNor
{
    //查找结果一行：好友（加好友）或群（看群资料，可申请入群）
    public class FindResultItem : ItemRender
    {
        public HeadIcon headIcon;
        public Text nameText;
        public Text idText;
        public Button clickButton;

        private TFriendProfile friend;
        private TGroupProfile group;

        protected override void InitUI()
        {
            base.InitUI();
            clickButton.onClick.AddListener(() =>
            {
                if (friend != null)
                {
                    FriendModel.instance.RequestAddFriendToList(friend.lUin);
                    clickButton.gameObject.SetActive(false);
                }
                else if (group != null)
                {
                    GroupModel.Instance.currShowGroupId = group.iGroupID;
                    MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("GroupInfoPanel"));
                }
            });
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            TFindFriendAndGroupMsg msg = data as TFindFriendAndGroupMsg;
            if (msg != null)
            {
                // Both fields are cleared first, so a row that changes from friend to group never
                // keeps a stale friend profile, which the click handler checks first.
                friend = null;
                group = null;
                if (msg.iType == (int)FIND_TYPE.FRIEND)
                {
                    friend = new TFriendProfile();
                    ProtoUtil.BytesToJceStruct(msg.bytes.ToArray(), friend);
                    headIcon.UpdateHeadUrl(friend.sIconUrl);
                    IxlaRio.UIUtils.SetCutText(nameText, friend.sNickName, friend.lUin.ToString(), 300);
                    idText.text = friend.lUin.ToString();
                }
                else
                {
                    // Any iType other than FRIEND is decoded as a group profile.
                    group = new TGroupProfile();
                    ProtoUtil.BytesToJceStruct(msg.bytes.ToArray(), group);
                    headIcon.UpdateHeadUrl(group.sGroupPic);
                    IxlaRio.UIUtils.SetCutText(nameText, group.sGroupName, group.iGroupID.ToString(), 300);
                    idText.text = group.iGroupID.ToString();
                }
                // The button is shown again on every refresh, which undoes the hide done after an
                // add-friend click.
                clickButton.gameObject.SetActive(true);
            }
        }
    }
}
