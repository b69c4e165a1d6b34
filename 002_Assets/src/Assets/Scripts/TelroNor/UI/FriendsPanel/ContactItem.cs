/*
 * Draws one friend row in the contacts list. UpdateView fills in the name and head picture, and
 * labels the friend online or offline by looking up the uin in FriendModel's online list. It shows
 * the gift button only when eHaveSendCoin is zero. A gift click climbs to the nearest
 * FriendListView that has an onGift handler and passes it this row's data.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;
using FriendsTopProto;

namespace TelroNor
{
    /// <summary>
    /// 通讯录的好友行：头像、名字、在线与否；今天还没送过就可以送礼
    /// </summary>
    public class ContactItem : ItemRender
    {
        public HeadIcon headIcon;
        public Text nameText;
        public Text stateText;
        public Button giftButton;

        protected override void InitUI()
        {
            base.InitUI();
            giftButton.onClick.AddListener(() =>
            {
                // The walk starts at the direct parent; if no ancestor has a handler, the click
                // does nothing.
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    FriendListView view = t.GetComponent<FriendListView>();
                    if (view != null && view.onGift != null)
                    {
                        view.onGift(data);
                        break;
                    }
                }
            });
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            TFriendRichInfo info = data as TFriendRichInfo;
            if (info != null)
            {
                UIUtils.SetCutText(nameText, info.stProfile.sNickName, info.stProfile.lUin.ToString(), 244);
                headIcon.UpdateHeadUrl(info.stProfile.sPicture);
                // A null online list makes every friend show as offline.
                bool online = FriendModel.instance.GetOnlineList() != null && FriendModel.instance.GetOnlineList().Exists((TFriendStateInfo s) => s.stProfile.lUin == info.stProfile.lUin);
                stateText.text = online ? "在线" : "离线";
                giftButton.gameObject.SetActive(info.eHaveSendCoin == 0);
            }
        }
    }
}
