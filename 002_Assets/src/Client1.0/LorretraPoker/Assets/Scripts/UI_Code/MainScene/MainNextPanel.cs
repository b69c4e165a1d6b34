/*
 * Base for panels pushed onto the main scene. The return button and BackHandle go back through
 * MainScene.instance.BackPanel, then run OnReturnClick. ShowPanel finishes at once by raising
 * OnEnterComplete, while Enter slides the panel in from the right before the same completion.
 * Destroying the panel raises onDestroy with its GameObject.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class MainNextPanel : MainBasePanel
    {
        public delegate void DestroyHandler(GameObject traget);
        public event DestroyHandler onDestroy;
        public TKCallback.FunVoid OnReturnClick;
        public TKCallback.FunVoid OnEnterComplete;
        public Button returnBtn;
        protected override void InitUI()
        {
            base.InitUI();
            InitButtonEvent();
        }
        protected virtual void InitButtonEvent()
        {
            if (returnBtn != null)
            {
                returnBtn.onClick.AddListener(() =>
                {
                    Debug.Log("return click");
                    BackHandle();
                });
            }
        }
        protected override void BackHandle()
        {
            MainScene.instance.BackPanel();
            if (OnReturnClick != null)
            {
                OnReturnClick();
            }
        }

        public override void ShowPanel()
        {
            base.ShowPanel();
            EnterComplete();
        }

        public virtual void Enter()
        {
            var rt = this.transform as RectTransform;
            var screenWidth = (rt.parent as RectTransform).sizeDelta.x;
            // Tweens x from 1 to 0 over 0.4 s and shifts both offsets by the parent width times x.
            // For example, a width of 750 at x 0.5 sits 375 to the right. iTween is given
            // EnterComplete by name as a string, so renaming that method breaks the callback.
            iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", 0.4f, "onupdate", TKCallback.CreateAction((x) =>
            {
                rt.offsetMin = new Vector2(screenWidth * (float)x, 0);
                rt.offsetMax = new Vector2(screenWidth * (float)x, 0);
            }), "oncomplete", "EnterComplete", "easetype", iTween.Defaults.easeType));
        }

        protected virtual void EnterComplete()
        {
            if (OnEnterComplete != null)
            {
                OnEnterComplete();
            }
        }

        public virtual void QuitComplete()
        {
            gameObject.SetActive(false);
            Destroy(gameObject);
        }

        /// <summary>
        /// Listeners get the GameObject before the base teardown runs.
        /// </summary>
        protected override void OnDestroy()
        {
            if (onDestroy != null)
            {
                onDestroy(gameObject);
            }
            base.OnDestroy();
        }
    }
}
