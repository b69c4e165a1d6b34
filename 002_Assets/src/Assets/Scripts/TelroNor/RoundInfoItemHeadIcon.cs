/*
 * Shows a player's avatar in a round-info row, choosing between a special group-fund sprite, a
 * default sprite and an image loaded by URL. UpdateHeadUrl picks the source. URL loads finish in
 * OnLoadImage, and UpdateView copies the chosen sprite into the Image component. InvalidView
 * triggers UpdateView after a default or a loaded image is chosen.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{

    public class RoundInfoItemHeadIcon : BaseUI
    {
        private UnityEngine.UI.Image m_container;

        private RectTransform m_rct;
        public Sprite[] defaultsHead;
        public Sprite groupFundSprite;
        private Sprite imageSprite;
        /// <summary>
        /// Holds the last URL sent for loading, so a repeated URL can be skipped and late load
        /// results can be matched.
        /// </summary>
        private string  currentHead = string.Empty;

        protected override void InitUI()
        {
            base.InitUI();
            m_container = GetComponent<UnityEngine.UI.Image>();
            m_rct = GetComponent<RectTransform>();
        }

        public void Resize(int width,int height)
        {
            m_rct.sizeDelta = new Vector2(width, height);
        }

        public void UpdateHeadUrl(string headUrl)
        {

            // A URL equal to the one already requested returns at once, so the same image is not
            // requested twice.
            if (currentHead == headUrl) return;
            // The literal "groupFund" selects the inspector sprite and stops there; no load starts
            // and currentHead is left as it was.
            if (headUrl == "groupFund")
            {
                imageSprite = groupFundSprite;
                return;
            }
            if (headUrl == null || headUrl == string.Empty)
            {
                // Sprite stays unchanged if no defaults are assigned, but the view is still
                // invalidated.
                if (defaultsHead.Length > 0)
                {
                    imageSprite = defaultsHead[0];
                }
                InvalidView();
                return;
            }
            // currentHead is set before the async request so OnLoadImage can tell whether its
            // result is still wanted.
            currentHead = headUrl;
            ResourceManager.instance.GetResAsync(currentHead, new ResourceManager.ResCallBack(OnLoadImage), true);
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (imageSprite != null)
            {
                m_container.sprite = imageSprite;
            }else
            {
                m_container.sprite = null;
            }
        }

        private void OnLoadImage(string url, object res)
        {
            // A load whose URL no longer matches currentHead is dropped, so a slow earlier request
            // cannot replace a newer head.
            if (currentHead == url)
            {
                Texture2D tex = res as Texture2D;
                // The sprite covers the whole texture with a bottom-left (zero) pivot.
                imageSprite = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
                this.InvalidView();
            }
        }
    }

}
