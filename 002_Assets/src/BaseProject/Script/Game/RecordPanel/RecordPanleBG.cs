/*
 * Turns horizontal drags on the record background into a carousel across three full-screen
 * backgrounds, bg7, bg30 and bg100. OnDrag slides the shown background and its neighbour in the
 * drag direction by 1.5 times the finger travel, using RectTransform offsets. OnEndDrag treats a
 * release past 60 units as a swipe: it reports the direction through OnHorizontalSwip and tweens
 * the rest of the way, and otherwise snaps the backgrounds back. currShowBg, nextShowBg and
 * isDraging carry state between these calls, and isDraging blocks input while the release tween
 * runs. A positive distance always means the finger moved left.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
    public class RecordPanleBG : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {

        public TKCallback.FunBool OnHorizontalSwip;
        private float mBgSwitchRatio;
        private Image mImage;

        public RectTransform bg7;
        public RectTransform bg30;
        public RectTransform bg100;

        public GameObject parentPanel;
        private RectTransform currShowBg;

        /// <summary>
        /// 当bg7以前一直是Show在屏幕以外的trans
        /// 拖动时设置他为对面那个bg的trans
        /// </summary>
        private RectTransform nextShowBg;

        /// <summary>
        /// 7 30 100
        /// </summary>
        private int currBackIndex = 7;

        void Start()
        {
            mImage = GetComponent<Image>();
            // Starts on bg7, matching the initial 7 in RecordPanel.
            currShowBg = bg7;
        }

        /// <summary>
        /// Set only while the release tween runs, not while the finger drags; both drag handlers
        /// return early while it is true.
        /// </summary>
        private bool isDraging;

        private int dragDirction;
        /// <summary>
        /// Background travel per unit of finger travel: a 100-unit drag moves the backgrounds 150.
        /// </summary>
        private float dragInterval = 1.5f;
        public virtual void OnBeginDrag(PointerEventData eventData)
        {

        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (isDraging)
            {
                return;
            }
            // Press x minus current x: positive once the finger has moved left, negative once it
            // has moved right.
            float ratio = (eventData.pressPosition.x - eventData.position.x);
            // The neighbour is picked on the first drag event and picked again if the direction
            // reverses, hiding the one it replaces.
            if (nextShowBg == null)//bg7 bg30 bg100
            {
                nextShowBg = GetNextShowBg(ratio > 0);
                nextShowBg.gameObject.SetActive(true);
            }
            else
            {
                RectTransform newNext = GetNextShowBg(ratio > 0);
                if(newNext != nextShowBg)
                {
                    nextShowBg.gameObject.SetActive(false);
                    nextShowBg = newNext;
                    nextShowBg.gameObject.SetActive(true);
                }
            }
            // Once the scaled travel passes the screen width, the offsets stop updating and the
            // backgrounds hold their last position.
            if (dragInterval * Mathf.Abs(ratio) > AppConfig.screenWidth) {
                return;
            }
            if (ratio > 0)
            {
                // With screenWidth 1080 and ratio 200 the travel is 300: the current background
                // sits at -300 and the next at 780, entering from the right.
                currShowBg.offsetMin = new Vector2(-dragInterval * ratio, 0);
                currShowBg.offsetMax = new Vector2(-dragInterval * ratio , 0);
                nextShowBg.offsetMin = new Vector2(AppConfig.screenWidth - dragInterval * ratio, 0);
                nextShowBg.offsetMax = new Vector2(AppConfig.screenWidth - dragInterval * ratio, 0);
            }
            else
            {
                // Mirror of the left case: the current background is pushed right and the next one
                // enters from the left at -(width - travel).
                currShowBg.offsetMin = new Vector2( dragInterval * Mathf.Abs(ratio), 0);
                currShowBg.offsetMax = new Vector2(dragInterval * Mathf.Abs(ratio), 0);
                nextShowBg.offsetMin = new Vector2(-(AppConfig.screenWidth - dragInterval * Mathf.Abs(ratio)), 0);
                nextShowBg.offsetMax = new Vector2(-(AppConfig.screenWidth - dragInterval * Mathf.Abs(ratio)), 0);
            }
        }

        /// <summary>
        /// Returns the neighbour in carousel order for the given direction, or null when currShowBg
        /// matches none of the three.
        /// </summary>
        private RectTransform GetNextShowBg(bool left)
        {
            if (left)
            {
                if (currShowBg == bg7)
                {
                    return bg30;
                }
                else if (currShowBg == bg30)
                {
                    return bg100;
                }
                else if (currShowBg == bg100)
                {
                    return bg7;
                }
            }
            else
            {
                if (currShowBg == bg7)
                {
                    return bg100;
                }
                else if (currShowBg == bg30)
                {
                    return bg7;
                }
                else if (currShowBg == bg100)
                {
                    return bg30;
                }
            }
            return null;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            // While the parent panel's offsetMin is not zero, releases are ignored entirely.
            if (parentPanel.GetComponent<RectTransform>().offsetMin != Vector2.zero)
            {
                return;
            }

            if (isDraging)
            {
                return;
            }
            float overDistance = eventData.pressPosition.x - eventData.position.x;
            // The 60-unit threshold applies to raw finger travel, before dragInterval scaling.
            if (Mathf.Abs(overDistance) > 60f)
            {
                if (OnHorizontalSwip != null)
                {
                    // The callback runs before any animation, so RecordPanel's dot changes as soon
                    // as the finger lifts.
                    OnHorizontalSwip(overDistance > 0);
                }

                //如果没有pan曾经过，则重新找到是哪个trans
                if (nextShowBg == null)
                {
                    nextShowBg = GetNextShowBg(overDistance>0);
                }

                //back rotate left swip
                if (overDistance > 0)
                {
                    // Fraction of the screen already covered: width 1080 and a 300-unit drag give
                    // 450/1080 ≈ 0.42, so the tween runs x from about 0.58 to 0 in 0.12 s.
                    float totalScale = dragInterval * overDistance / AppConfig.screenWidth;
                    // When the drag has already covered a full screen, the references are swapped
                    // at once and no tween runs.
                    if (totalScale >= 1f) {
                        currShowBg = nextShowBg;
                        nextShowBg = null;
                        return;
                    }
                    nextShowBg.gameObject.SetActive(true);
                    // Set before the tween starts, so drags and releases are ignored until
                    // oncomplete clears it.
                    isDraging = true;
                    iTween.ValueTo(gameObject, iTween.Hash("from", 1f - totalScale, "to", 0f, "time", .12f,
                    "onupdate", TKCallback.CreateAction(delegate (object x)
                    {
                        // x is the remaining fraction: the next background sits at width·x and the
                        // current one at -width·(1-x), so at x = 0 the next is centred and the
                        // current is one screen to the left.
                        nextShowBg.offsetMin = new Vector2(AppConfig.screenWidth * (float)x, 0);
                        nextShowBg.offsetMax = new Vector2(AppConfig.screenWidth * (float)x, 0);
                        currShowBg.offsetMin = new Vector2(-AppConfig.screenWidth * (1f - (float)x), 0);
                        currShowBg.offsetMax = new Vector2(-AppConfig.screenWidth * (1f - (float)x), 0);
                    }),
                    "oncomplete", TKCallback.CreateAction(delegate ()
                    {
                        // Hides the old background and promotes the new one; clearing nextShowBg
                        // makes the next drag choose a fresh neighbour.
                        currShowBg.gameObject.SetActive(false);
                        currShowBg = nextShowBg;
                        nextShowBg = null;
                        isDraging = false;
                    })
                    ));
                }
                else
                {
                    // Same as the left case with the travel's absolute value, for a finger that
                    // moved right.
                    float totalScale = dragInterval*Mathf.Abs(overDistance) / AppConfig.screenWidth;
                    if(totalScale >= 1f)
                    {
                        currShowBg = nextShowBg;
                        nextShowBg = null;
                        return;
                    }
                    nextShowBg.gameObject.SetActive(true);
                    isDraging = true;
                    iTween.ValueTo(gameObject, iTween.Hash("from", 1f - totalScale, "to", 0f, "time", .12f,
                    "onupdate", TKCallback.CreateAction(delegate (object x)
                    {
                        // Signs mirror the left case: the next background comes from the left and
                        // the current one leaves to the right.
                        nextShowBg.offsetMin = new Vector2(-AppConfig.screenWidth * (float)x,0);
                        nextShowBg.offsetMax = new Vector2(-AppConfig.screenWidth * (float)x, 0);
                        currShowBg.offsetMin = new Vector2(AppConfig.screenWidth * (1f - (float)x),0);
                        currShowBg.offsetMax = new Vector2(AppConfig.screenWidth * (1f - (float)x), 0);
                    }),
                    "oncomplete", TKCallback.CreateAction(delegate ()
                    {
                        currShowBg.gameObject.SetActive(false);
                        currShowBg = nextShowBg;
                        nextShowBg = null;
                        isDraging = false;
                    })
                    ));
                }
            }
            else
            {
                // Short drag: the current background returns to zero and any neighbour is parked
                // one screen width to the right; nextShowBg keeps its reference for the next drag.
                currShowBg.offsetMin = Vector2.zero;
                currShowBg.offsetMax = Vector2.zero;
                if (nextShowBg != null)
                {
                    nextShowBg.offsetMin = new Vector2(AppConfig.screenWidth, 0);
                    nextShowBg.offsetMax = new Vector2(AppConfig.screenWidth, 0);
                }
            }
        }

        private void OnApplicationPause(bool pause)
        {
            // On pause the current background is recentred and the neighbour is parked, hidden and
            // forgotten, so the screen resumes showing one centred background.
            if (pause)
            {
                if (currShowBg != null)
                {
                    currShowBg.offsetMin = Vector2.zero;
                    currShowBg.offsetMax = Vector2.zero;
                }
                if (nextShowBg != null)
                {
                    nextShowBg.offsetMin = new Vector2(AppConfig.screenWidth, 0);
                    nextShowBg.offsetMax = new Vector2(AppConfig.screenWidth, 0);
                    nextShowBg.gameObject.SetActive(false);
                    nextShowBg = null;
                }
            }
        }

    }
}
