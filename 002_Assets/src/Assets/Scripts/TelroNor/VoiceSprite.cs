/*
 * Shows a recording prompt for a voice message with animated dots and a fill bar that runs down
 * over ten seconds. Show starts recording through ApolloVoiceExternal and begins the tween. When
 * the tween ends, iTween calls StopRecordVoice by name, which stops the tween, hides the prompt
 * and stops recording. The pointer handlers are empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using IxlaRio;

namespace TelroNor
{
    public class VoiceSprite : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Recording length in seconds; it also sets how long the fill bar takes to empty.
        /// </summary>
        public const int RECORD_TIME = 10;

        public Image countDown;
        public Text text;

        float showTime = 0;

        // Update is called once per frame
        void Update()
        {
            showTime += Time.deltaTime;
            // Cycles through one, two and three dots every 0.5 s with a 1.5 s period; on the reset
            // frame the text keeps three dots.
            if (showTime < 0.5f)
            {
                this.text.text = "说话中.";
            }else if (showTime < 1)
            {
                this.text.text = "说话中..";
            }else if (showTime < 1.5)
            {
                this.text.text = "说话中...";
            }else
            {
                showTime = 0;
            }
        }

        public void Show()
        {
            showTime = 0;
            this.gameObject.SetActive(true);
            ApolloVoiceExternal.Instance.StartRecordInPlay();
            this.countDown.fillAmount = 1;
            RectTransform rect = gameObject.GetComponent<RectTransform>();
            // Moves the prompt to the end of its sibling list so it draws above them.
            rect.SetAsLastSibling();
            // Fill goes from 1 to 0 over RECORD_TIME. The oncomplete string must match the
            // StopRecordVoice method name.
            iTween.ValueTo(this.gameObject, iTween.Hash("from", 1f, "to", 0f, "time", RECORD_TIME, "onupdate", TKCallback.CreateAction((object x) => { this.countDown.fillAmount = (float)x; }), "oncomplete", "StopRecordVoice"));
        }


        public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
        {

        }

        public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
        {

        }

        public void StopRecordVoice()
        {

            // Stopping the tween first means an early call does not get a second stop from
            // oncomplete.
            iTween.Stop(this.gameObject);
            this.gameObject.SetActive(false);

            ApolloVoiceExternal.Instance.StopRecordInPlay();
        }
    }

}
