/*
 * Shows a success or failure prompt with two lines of text, popping it in by scale and closing it
 * either by the close button or automatically after 2.5 seconds. Close runs once, cancels the
 * pending timer, shrinks the panel, and CloseComplete then destroys the object, so each instance
 * is shown only once.
 */
namespace TelroNor
{
    using System;
    using IxlaRio;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class ExchangePromptPanel : BaseScene
    {
        public GameObject sucessGO;
        public GameObject failGO;
        public Text resultText;
        public Text text1;
        public Text text2;
        public Button closeButton;
        private long autoCloseTimeOutId;
        private bool isClosed;

        public void Show(int successsType, string prompt1, string prompt2)
        {
            // Only 1 counts as success; every other value shows the failure state.
            if (successsType == 1)
            {
                this.sucessGO.SetActive(true);
                this.failGO.SetActive(false);
                this.resultText.text = "购买成功";
            }
            else
            {
                this.sucessGO.SetActive(false);
                this.failGO.SetActive(true);
                this.resultText.text = "购买失败";
            }
            this.text1.text = prompt1;
            this.text2.text = prompt2;
            base.gameObject.SetActive(true);
            // Scales the panel from 0 to 1 over 0.26 seconds.
            iTween.ValueTo(base.gameObject, iTween.Hash(new object[] { "time", 0.26f, "from", 0f, "to", 1f, "onupdate", TKCallback.CreateAction(delegate (object x) {
                base.gameObject.GetComponent<RectTransform>().localScale = new Vector3((float) x, (float) x, 1f);
            }) }));
            // The timer id is stored so a manual Close can cancel the automatic one.
            this.autoCloseTimeOutId = TimerManager.instance.SetTimeout(delegate (long id, object param1, object param2) {
                this.Close();
            }, 2.5f, null, null);
        }

        protected override void InitUI()
        {
            base.InitUI();
            this.closeButton.onClick.AddListener(new UnityAction(this.Close));
        }

        public void Close()
        {
            // The button and the timer can both call Close; the flag lets only the first call run.
            if (!this.isClosed)
            {
                this.isClosed = true;
                TimerManager.instance.ClearTimeout(this.autoCloseTimeOutId);
                base.gameObject.SetActive(true);
                // Shrinks back to 0 over the same 0.26 seconds; iTween then sends the
                // CloseComplete message to this object.
                iTween.ValueTo(base.gameObject, iTween.Hash(new object[] { "time", 0.26f, "from", 1f, "to", 0f, "onupdate", TKCallback.CreateAction(delegate (object x) {
                    base.gameObject.GetComponent<RectTransform>().localScale = new Vector3((float) x, (float) x, 1f);
                }), "oncomplete", "CloseComplete" }));
            }
        }

        private void CloseComplete()
        {
            base.gameObject.SetActive(false);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
