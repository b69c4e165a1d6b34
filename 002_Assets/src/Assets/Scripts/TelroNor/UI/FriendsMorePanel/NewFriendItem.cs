/*
 * A grid row for a new-friend entry: it shows the sender's avatar and trimmed nickname, and offers
 * an accept button only while that user is not already a friend. Pressing accept sends an agree
 * request for the row's uin and hides the button right away, without waiting for a reply.
 */
using IxlaRio;
using UnityEngine.UI;
using FriendsTopProto;
namespace TelroNor
{
    public class NewFriendItem : ItemRender
    {
        public HeadIcon headIcon;
        public Text nameText;

        public Text descText;

        public Button acceptButton;

        protected override void InitUI()
        {
            base.InitUI();
            acceptButton.onClick.AddListener(()=>{
                FriendModel.instance.RequestAgreeAddFriend(richInfo.stProfile.lUin, 1);
                // Hiding at once keeps the request from being sent twice from the same row.
                acceptButton.gameObject.SetActive(false);
            });
        }
        /// <summary>
        /// Gives null when the row data is not a TFriendRichInfo, in which case UpdateView leaves
        /// the row as it was.
        /// </summary>
        public TFriendRichInfo richInfo{
            get{
                return data as TFriendRichInfo;
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if(richInfo != null)
            {
                headIcon.gameObject.SetActive(true);
                // The button state is worked out again on each update, so a row for someone
                // already a friend never shows accept.
                if(FriendModel.instance.hasFriend(richInfo.stProfile.lUin))
                {
                    acceptButton.gameObject.SetActive(false);
                }else
                {
                    acceptButton.gameObject.SetActive(true);
                }
                UIUtils.SetCutText(nameText, richInfo.stProfile.sNickName, richInfo.stProfile.lUin.ToString(), 150);
                headIcon.UpdateHeadUrl(richInfo.stProfile.sPicture);
            }

        }


    }
}
