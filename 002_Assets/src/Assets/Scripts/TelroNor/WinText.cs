using UnityEngine;
using IxlaRio;

namespace TelroNor
{
    /// <summary>
    /// Shows a win amount with a plus sign and lets a caller fade the text by changing only its
    /// alpha.
    /// </summary>
    public class WinText : MonoBehaviour
    {
        private UnityEngine.UI.Text mText;

        void Awake()
        {
            mText = this.GetComponent<UnityEngine.UI.Text>();
        }

        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// fcallBack is accepted but never invoked.
        /// </summary>
        public void SetMoney(long money, TKCallback.FunVoid fcallBack = null)
        {
            mText.text = "+" + TKNumberFormat.FormatMoney(money);
        }

        public void SetAlpha(float value)
        {
            // Keeps the current RGB and replaces only alpha, so it can be driven every frame by a
            // fade tween.
            mText.color = new Color(mText.color.r, mText.color.g, mText.color.b, value);
        }
    }
}
