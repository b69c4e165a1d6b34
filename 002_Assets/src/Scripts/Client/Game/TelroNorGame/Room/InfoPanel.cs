/*
 * Builds a prompt panel at runtime under the canvas from UIUtils.GetCanvas, with an optional dim
 * background, a message and up to two buttons. ShowInfoPanel creates the objects and, when given
 * an id, records the panel in a static registry. A button click, or the deadline check in Update,
 * leads to Close, which unregisters the panel, destroys it and then calls back. RemoveInfoPanel
 * drops a panel by id from outside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public enum InfoPanelType
    {
        none,
        info,
        waiting,
        ask,
        warning,
        error
    }

    // 提示框：一段文字和“确定”/“取消”按钮（OK、CANCEL 可以或起来，0 为没有按钮），按下或到时关闭并回调 (按钮, 是否超时)
    public class InfoPanel : MonoBehaviour
    {
        public const int OK = 1;
        public const int CANCEL = 2;

        /// <summary>
        /// Holds the panels shown with a non-null id, one per id, and its entries may point at
        /// destroyed objects.
        /// </summary>
        private static Dictionary<string, InfoPanel> panels = new Dictionary<string, InfoPanel>();

        private Action<int, bool> callback;
        private string panelId;
        /// <summary>
        /// Absolute Time.time deadline, where 0 means the panel never closes by itself.
        /// </summary>
        private float closeTime;

        /// <summary>
        /// Reusing an id destroys the earlier panel through RemoveInfoPanel, which does not run
        /// that panel's callback.
        /// </summary>
        public static void ShowInfoPanel(string msg, int buttons = OK, float autoCloseSec = 0, bool modal = true, Action<int, bool> cb = null, string id = null, string okText = "", string cancelText = "", object param = null)
        {
            if (id != null)
            {
                RemoveInfoPanel(id);
            }
            GameObject canvas = IxlaRio.UIUtils.GetCanvas();
            GameObject go = NewChild("InfoPanel", canvas == null ? null : canvas.transform);
            if (modal)
            {
                go.AddComponent<Image>().color = new Color(0, 0, 0, 0.5f);
            }
            InfoPanel panel = go.AddComponent<InfoPanel>();
            panel.callback = cb;
            panel.panelId = id;
            // For example, 3 seconds at Time.time 10 gives a deadline of 13, while 0 or less never
            // expires.
            panel.closeTime = autoCloseSec > 0 ? Time.time + autoCloseSec : 0;
            NewChild("Text", go.transform).AddComponent<Text>().text = msg;
            // A buttons value of 3 adds both, OK first, and 0 adds none.
            if ((buttons & OK) != 0)
            {
                panel.AddButton("OK", string.IsNullOrEmpty(okText) ? "确定" : okText, OK);
            }
            if ((buttons & CANCEL) != 0)
            {
                panel.AddButton("CANCEL", string.IsNullOrEmpty(cancelText) ? "取消" : cancelText, CANCEL);
            }
            if (id != null)
            {
                panels[id] = panel;
            }
        }

        public static void RemoveInfoPanel(string id)
        {
            InfoPanel panel;
            if (panels.TryGetValue(id, out panel))
            {
                panels.Remove(id);
                if (panel != null)
                {
                    Destroy(panel.gameObject);
                }
            }
        }

        private void Update()
        {
            if (closeTime > 0 && Time.time >= closeTime)
            {
                Close(0, true);
            }
        }

        private void Close(int flag, bool timedOut)
        {
            // Destroy takes effect at frame end, so clearing this stops Update from calling Close
            // a second time.
            closeTime = 0;
            // Skips removal if the id now maps to another panel.
            if (panelId != null && panels.ContainsKey(panelId) && panels[panelId] == this)
            {
                panels.Remove(panelId);
            }
            Destroy(gameObject);
            // Runs after unregistering, so the callback may show a new panel with the same id.
            if (callback != null)
            {
                callback(flag, timedOut);
            }
        }

        private void AddButton(string name, string label, int flag)
        {
            GameObject go = NewChild(name, transform);
            go.AddComponent<Image>();
            go.AddComponent<Button>().onClick.AddListener(() => Close(flag, false));
            NewChild("Text", go.transform).AddComponent<Text>().text = label;
        }

        internal static GameObject NewChild(string name, Transform parent)
        {
            // The RectTransform and worldPositionStays false keep the object laid out as UI under
            // its parent.
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            return go;
        }
    }
}
