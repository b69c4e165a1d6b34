/*
 * Creates full-size busy overlays with a text line. The parameterless ShowBusy keeps one
 * canvas-wide overlay in a static field and closes the old one first, so this path never leaves
 * two. Overlays made with a given parent are not tracked and must be closed by passing them to
 * CloseBusy(GameObject).
 */
using UnityEngine;

namespace TelroNor
{
    // 忙碌（加载中）遮罩：铺满父节点
    public class BusyAnimation : MonoBehaviour
    {
        private static GameObject busy;

        // 整个画面上的那一个
        public static GameObject ShowBusy()
        {
            CloseBusy();
            GameObject canvas = IxlaRio.UIUtils.GetCanvas();
            busy = ShowBusy(canvas == null ? null : canvas.transform, "");
            return busy;
        }

        public static GameObject ShowBusy(Transform parent, string text)
        {
            GameObject go = InfoPanel.NewChild("BusyAnimation", parent);
            RectTransform rect = go.GetComponent<RectTransform>();
            // Anchors from 0 to 1 with zero offsets stretch the overlay over the parent's whole
            // rect, whatever its size.
            rect.anchorMin = Vector2.zero;
            rect.anchorMax = Vector2.one;
            rect.offsetMin = Vector2.zero;
            rect.offsetMax = Vector2.zero;
            go.AddComponent<BusyAnimation>();
            InfoPanel.NewChild("Text", go.transform).AddComponent<UnityEngine.UI.Text>().text = text;
            return go;
        }

        public static void CloseBusy()
        {
            CloseBusy(busy);
            busy = null;
        }

        public static void CloseBusy(GameObject go)
        {
            if (go != null)
            {
                Destroy(go);
            }
        }
    }
}
