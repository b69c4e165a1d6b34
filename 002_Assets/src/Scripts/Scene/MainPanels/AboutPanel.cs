/*
 * Fills one Text with about, help or disclaimer content, chosen by eEContentType and by whether
 * the device is an iPhone. It then resizes the text and its container to fit the text's preferred
 * height.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class AboutPanel : MainNextPanel
    {
        public enum EContentType
        {
            e_Abount,
            e_Help,
            e_DiscPanel,  //免责声明
        }
        public Text text;
        public RectTransform _rectTransform;
        public EContentType eEContentType= EContentType.e_Abount;

        protected override void InitUI()
        {
            base.InitUI();
            // About and help each have an iPhone text and a text for every other platform. Any
            // value other than these two falls through to the disclaimer branch.
            if(eEContentType == EContentType.e_Abount)
            {
                if(IxlaRio.TKUtils.IsIPhonePlatform()){
                    text.text = LGame.ABOUT_SCENE_TEXT2.ToString();
                }else{
                    text.text = LGame.ABOUT_SCENE_TEXT3.ToString();
                }
            }else if(eEContentType == EContentType.e_Help){
                if(IxlaRio.TKUtils.IsIPhonePlatform()){
                    text.text = LGame.HELP_SCENE_TEXT_iOS.ToString();
                }else{
                    text.text = LGame.HELP_SCENE_TEXT_Android.ToString();
                }
            }else{
                // A null notice from the model falls back to the built-in disclaimer string.
                NoticeData thisData = NoticeModel.instance.GetDisclaimer();
                if(thisData == null)
                {
                    text.text = LGame.DISCLAIMER_TEXT.ToString();
                }else{
                    text.text = thisData.msg.sMsgContent.ToString();
                }
            }

            // Resizing runs after the text is assigned, because preferredHeight depends on the
            // current content. The container's left and right offsets are then zeroed.
            text.rectTransform.sizeDelta = new Vector2(text.rectTransform.sizeDelta.x, text.preferredHeight);
            _rectTransform.sizeDelta = new Vector2(_rectTransform.sizeDelta.x, text.preferredHeight);
            _rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
            _rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);
        }
    }
}
