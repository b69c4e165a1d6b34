/*
 * Row that shows plain string data: the text is set and the background widened to the text's
 * preferred width plus 40, so 150 gives 190. Non-string data leaves the row unchanged.
 */
using UnityEngine;
using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
    public class GroupMsgItem : ItemRender
    {
        public Image bg;
        public Text text;

        protected override void UpdateView()
        {
            base.UpdateView();
            string str = data as string;
            if (str != null)
            {
                text.text = str;
                bg.GetComponent<RectTransform>().sizeDelta = new Vector2(text.preferredWidth + 40, bg.GetComponent<RectTransform>().sizeDelta.y);
            }
        }
    }
}
