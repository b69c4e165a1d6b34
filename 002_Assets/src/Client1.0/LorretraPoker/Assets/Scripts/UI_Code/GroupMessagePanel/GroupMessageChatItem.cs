/*
 * Draws one group chat message from ClientGroupMessage data and sizes the bubble background to fit
 * the text.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    // 群聊天一条（别人的、自己的两种 prefab）：头像、昵称、内容，气泡随文字变高
    public class GroupMessageChatItem : ItemRender
    {
        public HeadIcon headIcon;
        public Text nameText;
        public Text contentText;
        public Image bg;

        public ClientGroupMessage groupMessage
        {
            get
            {
                return data as ClientGroupMessage;
            }
        }
        protected override void UpdateView()
        {
            base.UpdateView();
            if (groupMessage != null)
            {
                headIcon.UpdateHeadUrl(groupMessage.sSenderFaceUrl);
                UIUtils.SetCutText(nameText, groupMessage.sSenderNickName, groupMessage.lSenderUin.ToString(), 300);
                contentText.text = groupMessage.sMsgContent;
                var rt = bg.GetComponent<RectTransform>();
                // The bubble is the text's preferred size plus fixed padding, so text of 200 by 40
                // gives a 240 by 70 background. The sizes are read after the text is assigned, so
                // they measure the new content.
                rt.sizeDelta = new Vector2(contentText.preferredWidth + 40, contentText.preferredHeight + 30);
            }
        }
    }
}
