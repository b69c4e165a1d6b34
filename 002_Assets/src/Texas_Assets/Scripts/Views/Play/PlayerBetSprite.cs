/*
 * Implements the raise slider. Pressing opens the bet panel. Dragging moves a handle vertically
 * between minY and maxY, and its height becomes a fraction from 0 to 1 that TableModel converts
 * into a raise amount. The value setter is where the amount is computed, clamped and shown, and
 * willBetMoney keeps its result for OnClickBetBtn. adjustBet nudges the amount by fixed steps
 * through m_fixBet, which any accepted drag step clears. Preset buttons bet multiples of the big
 * blind directly, and ResetSprite returns everything to the collapsed state.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace TelroNor
{
    public class PlayerBetSprite : UIBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler , IInitializePotentialDragHandler, ICanvasElement, IMoveHandler
    {
        public GameObject firstImage;
        public RectTransform handleRect;
        public GameObject betContainer;
        public Button betButton;
        public Text betText;
        public Text maxBetText;

        /// <summary>
        /// Screen position at press or at the last accepted drag step; drag deltas are measured
        /// from it.
        /// </summary>
        Vector2 m_prePosition;

        /// <summary>
        /// Handle range in local units: value 0 maps to minY and 1 to maxY.
        /// </summary>
        public int minY = 60;
        public int maxY = 363;

        public UnityEvent downEvent = new UnityEvent();
        public UnityEvent betCompleteEvent = new UnityEvent();

        public Button[] bbButons;
        public Text[] bbTexts;
        public GameObject bigChipPrefab;
        public GameObject bigChipHeap;

        /// <summary>
        /// Net count of step adjustments from adjustBet; each step adds GetFixRasieMoney of the
        /// slider amount.
        /// </summary>
        long m_fixBet = 0;

        /// <summary>
        /// Amount the bet button sends, written by the value setter.
        /// </summary>
        long willBetMoney;

        public GameObject leftDisplay;
        public GameObject rightDisplay;
        public Text leftDisplayText;
        public Text rightDisplayText;
        public GameObject maskRaiseBet;

        public void OnClickBetBtn()
        {
            // At the maximum raise the whole stack is sent (remaining chips plus chips already
            // bet) instead of willBetMoney; for example, totalChip 800 and betChip 200 sends 1000.
            if (willBetMoney == TableModel.instance.GetThinkerMaxRaise())
            {
                IxlaRio.TKLog.Debug((TableModel.instance.GetMyPlayerData().totalChip + TableModel.instance.GetMyPlayerData().betChip) + string.Empty);

                PlayScene.instance.PlayerBet(TableModel.instance.GetMyPlayerData().totalChip + TableModel.instance.GetMyPlayerData().betChip);
            }
            else
            {
                PlayScene.instance.PlayerBet(willBetMoney);
            }
            betCompleteEvent.Invoke();
        }

        /// <summary>
        /// index is the button's position as a string, set up in Start; button i bets 5, 25, 50 or
        /// 100 big blinds. With a big blind of 20, index 2 bets 1000; an index of 4 or more is
        /// outside the array.
        /// </summary>
        public void OnClickBBButton( string index )
        {
            long[] betArr = new long[]{
                TableModel.instance.bigBlindBet * 5 ,
                TableModel.instance.bigBlindBet * 25,
                TableModel.instance.bigBlindBet * 50,
                TableModel.instance.bigBlindBet * 100,
            };

            long willbet = betArr[int.Parse(index)];
            PlayScene.instance.PlayerBet(willbet);
            betCompleteEvent.Invoke();
        }

        /// <summary>
        /// Shows the value bubble beside the handle: a pointer to the right of the handle's pivot
        /// shows the left bubble, a pointer to the left shows the right bubble, and below -10 local
        /// units both are hidden. Both bubbles then follow the handle height at x ±163.
        /// </summary>
        private void updateDisplayPanel(PointerEventData eventData)
        {
            Vector2 localPos; 
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(handleRect, eventData.position, eventData.pressEventCamera, out localPos))
            {
                if (localPos.y > -10)
                {
                    if (localPos.x > 0)
                    {
                        leftDisplay.gameObject.SetActive(true);
                        rightDisplay.gameObject.SetActive(false);
                    }
                    else
                    {
                        leftDisplay.gameObject.SetActive(false);
                        rightDisplay.gameObject.SetActive(true);
                    }
                }
                else
                {
                    leftDisplay.gameObject.SetActive(false);
                    rightDisplay.gameObject.SetActive(false);
        }
            }

            leftDisplay.GetComponent<RectTransform>().localPosition = new Vector3(-163, handleRect.localPosition.y + 2);
            rightDisplay.GetComponent<RectTransform>().localPosition = new Vector3(163, handleRect.localPosition.y + 2);
        }

        public void OnDrag(PointerEventData eventData)
        {
            // Drags are ignored while the component is disabled or inactive.
            if (!IsActive())
            {
                return;
            }
            UpdateDrag(eventData, eventData.pressEventCamera);
        }

        void UpdateDrag(PointerEventData eventData, Camera cam)
        {
            if (handleRect != null)
            {
                float deltaY = eventData.position.y - m_prePosition.y;

                // Rescales the pixel delta to a 1334-unit-tall reference; for example, 100 px on a
                // 2668 px tall screen moves the handle 50 units.
                deltaY = deltaY / Screen.height * 1334;

                handleRect.localPosition += new Vector3(0, deltaY, 0);
                // At either limit the handle is clamped and value set to 1 or 0, then the method
                // returns without updating m_prePosition, m_fixBet or the bubbles, so later deltas
                // still start from the last accepted position.
                if (handleRect.localPosition.y > maxY)
                {
                    handleRect.localPosition = new Vector3(0, maxY, 0);
                    value = 1;
                    return;
                }

                if (handleRect.localPosition.y < minY)
                {
                    handleRect.localPosition = new Vector3(0, minY, 0);
                    value = 0;
                    return;
                }

                m_prePosition = eventData.position;
                m_fixBet = 0;

                // Example: minY 60, maxY 363 and the handle at 211.5 give (211.5 - 60) / 303 =
                // 0.5.
                value = (handleRect.localPosition.y - minY) / (maxY - minY);

                updateDisplayPanel(eventData);
            }
        }

        [SerializeField]
        private float m_Value;

        public float value
        {
            get { return m_Value; }
            // Order matters: the fraction gives a raise via TableModel, the fixed steps are added,
            // and the result is floored at thinkerMinRaise. It is then capped at the maximum raise
            // and finally floored at the big blind, so the big blind wins if it exceeds the
            // maximum.
            set
            {
                m_Value = Mathf.Clamp(value, 0f, 1f);
                long betMoney = TableModel.instance.GetThinkerRaiseForPercent(m_Value);

                long fixBet = TableModel.instance.GetFixRasieMoney(betMoney);                

                betMoney = (long)Mathf.Max(TableModel.instance.thinkerMinRaise ,(betMoney + (fixBet * m_fixBet)));

                // When steps were applied, the adjusted amount is turned back into a fraction. If
                // that fraction differs, it is adopted, the steps are cleared and the amount is
                // recomputed from the fraction, so handle and amount stay consistent.
                if (m_fixBet != 0)
                {
                    float newV = TableModel.instance.GetThinkerRasePercentByMoney(betMoney);
                    UnityEngine.Debug.Log(betMoney + " " + newV + " " + m_Value);
                    if (newV != m_Value)
                    {
                        m_Value = newV;
                        m_fixBet = 0;
                        betMoney = TableModel.instance.GetThinkerRaiseForPercent(m_Value);
                    }
                }
                
                if (betMoney > TableModel.instance.GetThinkerMaxRaise())
                {
                    betMoney = TableModel.instance.GetThinkerMaxRaise();
                }

                if(betMoney < TableModel.instance.bigBlindBet)
                {
                    betMoney = TableModel.instance.bigBlindBet;
                }

                betText.text = IxlaRio.TKNumberFormat.FormatMoney(betMoney);

                // At the maximum raise the label reads "all in" instead of a number, matching
                // OnClickBetBtn sending the whole stack.
                if (betMoney == TableModel.instance.GetThinkerMaxRaise())
                {
                    betText.text = "all in";
                }

                willBetMoney = betMoney;

                leftDisplayText.text = betText.text;
                rightDisplayText.text = betText.text;
            }
        }

        /// <summary>
        /// Records the press point so the first drag delta is measured from it, opens the panel and
        /// mask, and refreshes the maximum-raise label before notifying listeners.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            m_prePosition = eventData.position;
            betContainer.SetActive(true);
            maskRaiseBet.SetActive(true);
            for (int i =0;i < bbButons.Length;i++)
            {
                bbButons[i].gameObject.SetActive(true);
            }

            UpdateBBButons();
            maxBetText.text = IxlaRio.TKNumberFormat.FormatMoney(TableModel.instance.GetThinkerMaxRaise());
            downEvent.Invoke();

            updateDisplayPanel(eventData);
        }

        /// <summary>
        /// Releasing reveals the bet button and hides the first image and both bubbles; the chosen
        /// value is kept until the bet is sent or the sprite is reset.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData)
        {
            betButton.gameObject.SetActive(true);
            firstImage.SetActive(false);
            leftDisplay.gameObject.SetActive(false);
            rightDisplay.gameObject.SetActive(false);
        }

        private void UpdateBBButons()
        {
            for (int i = 0; i < bbButons.Length; i++)
            {
                bbButons[i].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// A positive value adds a step, a negative one removes a step, and zero only re-runs the
        /// setter. Assigning value to itself re-runs the setter with the new step count, then the
        /// handle moves to the possibly changed fraction.
        /// </summary>
        public void adjustBet( float adjustValue )
        {
            if ( adjustValue > 0 )
            {
                m_fixBet ++;
            }
            else if ( adjustValue < 0 )
            {
                m_fixBet--;
            }
            value = value;
            handleRect.localPosition = new Vector3(0, minY + (maxY - minY) * value, 0);
        }

        /// <summary>
        /// Returns the slider to its collapsed state: handle at minY, value 0, steps cleared,
        /// panel, mask, bet button and bubbles hidden, and the first image shown.
        /// </summary>
        public void ResetSprite()
        {
            for (int i =0;i < bbButons.Length;i++)
            {
                bbButons[i].gameObject.SetActive(false);
            }
            value = 0;
            m_prePosition = Vector2.zero;
            handleRect.localPosition = new Vector3(0, minY, 0);
            betButton.gameObject.SetActive(false);
            betContainer.SetActive(false);
            maskRaiseBet.SetActive(false);
            m_fixBet = 0;
            firstImage.SetActive(true);
            leftDisplay.gameObject.SetActive(false);
            rightDisplay.gameObject.SetActive(false);
        }

        public void OnInitializePotentialDrag(PointerEventData eventData)
        {
            IxlaRio.TKLog.Debug("OnInitializePotentialDrag");
        }

        public void GraphicUpdateComplete()
        { 
            IxlaRio.TKLog.Debug("GraphicUpdateComplete");
        }

        public void LayoutComplete()
        {
            IxlaRio.TKLog.Debug("LayoutComplete");
        }

        public void Rebuild(CanvasUpdate executing)
        {
            IxlaRio.TKLog.Debug("Rebuild");
        }

        public void OnMove(AxisEventData eventData)
        {
            IxlaRio.TKLog.Debug("OnMove");
        }

        protected override void Start()
        {
            betButton.onClick.AddListener(OnClickBetBtn);
            for (int i = 0; i < bbButons.Length; i++)
            {
                // Each listener captures its own string copy of i, so button i passes i rather
                // than the loop's final value.
                string index = i.ToString();
                bbButons[i].onClick.AddListener(() => OnClickBBButton(index));
            }
        }

        // Update is called once per frame
        void Update()
        {
        }

    }
}
