/*
 * Builds a text panel under the UI canvas at runtime, with a title, a body and up to two buttons
 * chosen by a bit mask. ShowInfoPanel does all the construction and stores the callback and the
 * close rule on the panel component, and each button's click handler reads them later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    // 大段文字的提示框（用户协议、公告）：标题、正文和按钮；按钮都回调，canClose 为假时框不关（强制公告）
    public class BigInfoPanel : MonoBehaviour
    {
        private Action<int> callback;
        private bool canClose;

        public static void ShowInfoPanel(string content, string title, int buttons, bool modal, bool canClose, Action<int> cb)
        {
            GameObject canvas = IxlaRio.UIUtils.GetCanvas();
            GameObject go = InfoPanel.NewChild("BigInfoPanel", canvas == null ? null : canvas.transform);
            if (modal)
            {
                go.AddComponent<Image>().color = new Color(0, 0, 0, 0.5f);
            }
            BigInfoPanel panel = go.AddComponent<BigInfoPanel>();
            panel.callback = cb;
            panel.canClose = canClose;
            InfoPanel.NewChild("Title", go.transform).AddComponent<Text>().text = title;
            InfoPanel.NewChild("Text", go.transform).AddComponent<Text>().text = content;
            // buttons is a bit mask: OK | CANCEL adds both buttons, OK first, while 0 adds none
            // and leaves nothing on the panel to click.
            if ((buttons & InfoPanel.OK) != 0)
            {
                panel.AddButton("OK", "确定", InfoPanel.OK);
            }
            if ((buttons & InfoPanel.CANCEL) != 0)
            {
                panel.AddButton("CANCEL", "取消", InfoPanel.CANCEL);
            }
        }

        private void AddButton(string name, string label, int flag)
        {
            GameObject go = InfoPanel.NewChild(name, transform);
            go.AddComponent<Image>();
            go.AddComponent<Button>().onClick.AddListener(() =>
            {
                if (canClose)
                {
                    // Destroy takes effect at the end of the frame, so the callback below still
                    // runs and the panel still exists while it does.
                    Destroy(gameObject);
                }
                if (callback != null)
                {
                    callback(flag);
                }
            });
            InfoPanel.NewChild("Text", go.transform).AddComponent<Text>().text = label;
        }
    }
}
