/*
 * Base for play-scene boxes that slide in and out. FadeIn activates the box, moves it in front of
 * its siblings, shifts mClickArea off by len in the enterType direction and tweens it back over
 * 0.17 seconds. FadeOut tweens it away by len and destroys the object in HideComplete, and a
 * pointer press on the box starts FadeOut.
 */
namespace TelroNor
{
    using System;
    using IxlaRio;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class BaseBoxInPlayScene : BaseScene, IBeginDragHandler, IEventSystemHandler, IDragHandler, IEndDragHandler, IPointerDownHandler
    {
        public RectTransform mClickArea;
        /// <summary>
        /// Direction the box enters from; values other than LEFT, RIGHT, TOP and TOP2TOP enter from
        /// below.
        /// </summary>
        public EnterType enterType = EnterType.LEFT;
        /// <summary>
        /// Slide distance in anchored-position units for both entering and leaving.
        /// </summary>
        public float len = 1136f;

        public virtual void FadeIn()
        {
            base.gameObject.SetActive(true);
            base.gameObject.transform.SetAsLastSibling();
            // Captured before the offset, so the tween ends exactly where the box was placed.
            Vector2 oPos = this.mClickArea.anchoredPosition;
            if (this.enterType == EnterType.LEFT)
            {
                this.mClickArea.anchoredPosition -= new Vector2(this.len, 0f);
            }
            else if (this.enterType == EnterType.RIGHT)
            {
                this.mClickArea.anchoredPosition += new Vector2(this.len, 0f);
            }
            else if ((this.enterType == EnterType.TOP) || (this.enterType == EnterType.TOP2TOP))
            {
                this.mClickArea.anchoredPosition += new Vector2(0f, this.len);
            }
            else
            {
                this.mClickArea.anchoredPosition -= new Vector2(0f, this.len);
            }
            iTween.ValueTo(this.mClickArea.gameObject, iTween.Hash(new object[] { "from", 0, "to", this.len, "time", 0.17, "onupdate", TKCallback.CreateAction(delegate (object x) {
                if (this.enterType == EnterType.LEFT)
                {
                    // Example for LEFT with oPos.x=0 and len=1136: x runs 0 to 1136, so the box
                    // goes from -1136 to 0.
                    float num = (oPos.x - this.len) + ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(num, oPos.y);
                }
                else if (this.enterType == EnterType.RIGHT)
                {
                    float num = (oPos.x + this.len) - ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(num, oPos.y);
                }
                else if ((this.enterType == EnterType.TOP) || (this.enterType == EnterType.TOP2TOP))
                {
                    float num = (oPos.y + this.len) - ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(oPos.x, num);
                }
                else
                {
                    float num = (oPos.y - this.len) + ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(oPos.x, num);
                }
            }), "oncomplete", "QuitComplete", "easetype", iTween.EaseType.easeOutQuad }));
        }

        /// <summary>
        /// Leaves in the entry direction, except TOP, which exits downward while TOP2TOP exits
        /// upward. Example for RIGHT with oPos.x=0: ends at x=1136.
        /// </summary>
        public virtual void FadeOut()
        {
            Vector2 oPos = this.mClickArea.anchoredPosition;
            // The tween runs on this object so the HideComplete message reaches this component.
            iTween.ValueTo(base.gameObject, iTween.Hash(new object[] { "from", 0, "to", this.len, "time", 0.17, "onupdate", TKCallback.CreateAction(new TKCallback.FunObject(x => {
                if (this.enterType == EnterType.LEFT)
                {
                    float num = oPos.x - ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(num, oPos.y);
                }
                else if (this.enterType == EnterType.RIGHT)
                {
                    float num = oPos.x + ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(num, oPos.y);
                }
                else if (this.enterType == EnterType.TOP)
                {
                    float num = oPos.y - ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(oPos.x, num);
                }
                else if (this.enterType == EnterType.TOP2TOP)
                {
                    float num = oPos.y + ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(oPos.x, num);
                }
                else
                {
                    float num = oPos.y - ((float) x);
                    this.mClickArea.anchoredPosition = new Vector2(oPos.x, num);
                }
            })), "oncomplete", "HideComplete", "easetype", iTween.EaseType.easeOutQuad }));
        }

        /// <summary>
        /// Destroys the box, so showing it again needs a new instance.
        /// </summary>
        protected virtual void HideComplete()
        {
            base.gameObject.SetActive(false);
            UnityEngine.Object.Destroy(base.gameObject);
        }

        /// <summary>
        /// A press on the box that no child handles starts closing it.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            this.FadeOut();
        }

        /// <summary>
        /// These handlers are empty; because they exist, the EventSystem delivers drags that start
        /// on this box here instead of passing them to parent handlers.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
        }

        public void OnDrag(PointerEventData eventData)
        {
        }

        public void OnEndDrag(PointerEventData eventData)
        {
        }
    }
}
