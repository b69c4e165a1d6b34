/*
 * Row for string-type group messages. On each view update it writes strContent into strText
 * through UIUtils.SetCutText with a 640 limit, shows the background and widens it to the text's
 * preferred width plus 30, so a width of 200 gives 230.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using BD.TelroNor.Client;

namespace TelroNor
{
    public class GroupMessageStringItem : ItemRender
    {
        public Text strText;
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
                UIUtils.SetCutText(strText, groupMessage.strContent, string.Empty, 640, false);
                var rt = bg.GetComponent<RectTransform>();
                bg.gameObject.SetActive(true);
                rt.sizeDelta = new Vector2(strText.preferredWidth + 30, rt.sizeDelta.y);
            }
        }
    }
}
