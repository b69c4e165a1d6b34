/*
 * Shows the amount bet in one seat's chip pot and sizes the label and background to fit the
 * formatted number. When the formatted text contains 万, only the part before it is printed and a
 * separate 万 image is enabled. The extra width then depends on whether the pot sits on the right
 * (bRight).
 */
using UnityEngine.UI;
using UnityEngine;

namespace TelroNor
{
    public class PlayerChipPot : MonoBehaviour
    {
        public Text chipText;
        public GameObject chipContainer;

        [SerializeField]
        public bool isSelf { get; set; }

        public RectTransform mImageW;
        public RectTransform mImageBg;

        public bool bRight;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void SetMoney(long money , bool isAllin)
        {
            string strMoney = IxlaRio.TKNumberFormat.FormatMoney(money);
            bool bIsWan = false;
            if (strMoney.IndexOf("万") >= 0)
            {
                string[] strArr = strMoney.Split('万');
                strMoney = strArr[0];
                bIsWan = true;
            }

            chipText.text = strMoney;
            float width = chipText.preferredWidth + 20;
            RectTransform rect = chipText.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(width + ((bRight && bIsWan )? 34 : 0), rect.sizeDelta.y);
            // The background is the text width plus 38, widened by 23 on the left or 10 on the
            // right when the 万 image shows; on the right the text box itself also gains 34.
            // Example: preferred width 40 on the left with 万 gives a text box of 60 and a
            // background of 121.
            mImageBg.sizeDelta = new Vector2(width + 38 + ((bIsWan & !bRight)?23 : (bIsWan && bRight)?10 : 0), mImageBg.sizeDelta.y);
            mImageW.gameObject.SetActive(bIsWan);
        }

        /// <summary>
        /// Any child of the container counts, whether or not it carries a Chip.
        /// </summary>
        public bool HasBetChip()
        {
            return chipContainer.transform.childCount > 0;
        }
    }
}
