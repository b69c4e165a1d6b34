/*
 * Wraps one UI Text so callers set the shown string and colour through text and fontColor. Both
 * properties read and write mText directly, so mText must be assigned before either is used.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    // 美术字数字：显示的文字和颜色
    public class ImageText : MonoBehaviour
    {
        public Text mText;

        public string text
        {
            get
            {
                return mText.text;
            }
            set
            {
                mText.text = value;
            }
        }

        public Color fontColor
        {
            get
            {
                return mText.color;
            }
            set
            {
                mText.color = value;
            }
        }
    }
}
