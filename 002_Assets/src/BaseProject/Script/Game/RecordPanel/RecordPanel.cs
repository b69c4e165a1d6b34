/*
 * Career record screen: shows recent-week, recent-month and total profit figures and a list of
 * past boards, all taken from CareerModel for the logged-in uin. ShowPanel asks CareerModel for
 * the record, and the OnCareerRecordHistory event answers by calling InvalidView. UpdateView fills
 * the grid and turns the grid's refresh indicator on only while fewer bills are loaded than the
 * server's total game count. Horizontal swipes reported by RecordPanleBG cycle totalEvNumber
 * through 7, 30 and 100 and highlight the matching page dot.
 */
using System;
using System.Collections.Generic;
using MiniGameClientProto;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class RecordPanel : MainNextPanel
    {
        public ImageText totalEvDescText;
        public ImageText weekEvDescText;
        public ImageText monthEvDescText;
        public BaseGrid recordGrid;
        public Text profitDescText;
        public GameObject dragBg;
        public Image[] smallCircles;

        /// <summary>
        /// Always one of 7, 30 or 100; it picks the bright page dot and starts at 7 to match
        /// RecordPanleBG, which starts on bg7.
        /// </summary>
        int totalEvNumber = 7; // 7 30 100

        protected override void InitUI()
        {
            base.InitUI();
            // Pulling the grid for more calls the request with false as its second argument;
            // ShowPanel uses the one-argument form.
            recordGrid.onRefreshData += delegate()
            {
                CareerModel.instance.RequestCareerRecord(LoginModel.instance.uin, false);
            };
            // Wires the swipe callback and hands the background this panel's object, whose offset
            // RecordPanleBG checks before accepting a swipe.
            dragBg.gameObject.GetComponent<RecordPanleBG>().OnHorizontalSwip = OnBgSwip;
            dragBg.gameObject.GetComponent<RecordPanleBG>().parentPanel = gameObject;
            backPanel = "CareerPanel";
        }

        public void OnBgSwip(bool isLeftSwip)
        {
            // Left swipes step forward 7→30→100→7 and right swipes step back 7→100→30→7, the same
            // order RecordPanleBG.GetNextShowBg uses, so the dot follows the background shown.
            if (isLeftSwip)
            {
                if (totalEvNumber == 7)
                {
                    totalEvNumber = 30;
                }
                else if (totalEvNumber == 100)
                {
                    totalEvNumber = 7;
                }
                else if (totalEvNumber == 30)
                {
                    totalEvNumber = 100;
                }
                UpdateFrifixDesc();
            }
            else
            {
                if (totalEvNumber == 7)
                {
                    totalEvNumber = 100;
                }
                else if (totalEvNumber == 30)
                {
                    totalEvNumber = 7;
                }
                else if (totalEvNumber == 100)
                {
                    totalEvNumber = 30;
                }
                UpdateFrifixDesc();
            }
        }

        protected override void InitButtonEvent()
        {
            base.InitButtonEvent();
        }

        private void UpdateFrifixDesc()
        {
            CareerDataProxy careerData = CareerModel.instance.GetCareerData(LoginModel.instance.uin);

            // Maps 7, 30 and 100 to dot indexes 0, 1 and 2.
            int index = 0;
            if (totalEvNumber == 7)
            {
                index = 0;
            }
            else if (totalEvNumber == 30)
            {
                index = 1;
            }
            else if (totalEvNumber == 100)
            {
                index = 2;
            }
            for (int i = 0; i < smallCircles.Length; i++)
            {
                if (i == index)
                {
                    smallCircles[i].color = Color.white;
                }
                else
                {
                    // Unselected dots keep white but at about 47% opacity.
                    smallCircles[i].color = new Color(1, 1, 1, 0.47058824f);
                }
            }

        }

        public override void ShowPanel()
        {
            base.ShowPanel();
            // A new request is made every time the panel is shown.
            CareerModel.instance.RequestCareerRecord(LoginModel.instance.uin);
        }

        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            // Dictionary.Add throws if this key is already present in dic.
            dic.Add(ModelEvent.OnCareerRecordHistory, delegate(object param1, object param2)
            {
                InvalidView();
            });
        }

        protected override void BackHandle()
        {
            base.BackHandle();
        }

        private void OnCareerDataUpdateFinish(FlashEvent flashEvent=null)
        {
            InvalidView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            CareerDataProxy careerData = CareerModel.instance.GetCareerData(LoginModel.instance.uin);
            TMsgResponseCareerMain eventsNum = CareerModel.instance.careerMainRsp();
            // If careerMainRsp returns null, the profit texts are left as they were, but the grid
            // is still refilled below.
            if (eventsNum != null)
            {
                // With 20 bills loaded and iTotalGameCount 35 the refresh indicator stays shown;
                // at 35 or more it is hidden.
                if (careerData.vecHistoryBill.Count >= eventsNum.iTotalGameCount)
                {
                    recordGrid.showRefreshGO = false;
                }
                else
                {
                    recordGrid.showRefreshGO = true;
                }

                weekEvDescText.text = careerData.lRecentWeekProfit.ToString();

                // Only a strictly positive profit is red; zero and losses are both shown in
                // GREEN_COLOR.
                if (careerData.lRecentWeekProfit > 0)
                {
                    weekEvDescText.fontColor = TelroNorConst.RED_COLOR;
                }
                else
                {
                    weekEvDescText.fontColor = TelroNorConst.GREEN_COLOR;
                }

                monthEvDescText.text = careerData.lRecentMonthProfit.ToString();
                if (careerData.lRecentMonthProfit > 0)
                {
                    monthEvDescText.fontColor = TelroNorConst.RED_COLOR;
                }
                else
                {
                    monthEvDescText.fontColor = TelroNorConst.GREEN_COLOR;
                }

                totalEvDescText.text = careerData.lHistroyTotalProfit.ToString();
                if (careerData.lHistroyTotalProfit > 0)
                {
                    totalEvDescText.fontColor = TelroNorConst.RED_COLOR;
                }
                else
                {
                    totalEvDescText.fontColor = TelroNorConst.GREEN_COLOR;
                }
            }

            List<TBoardInfo> temp = new List<TBoardInfo>();
            // The grid receives a newly built array on every update.
            temp.AddRange(careerData.vecHistoryBill);
            recordGrid.source = temp.ToArray();
            // Re-applies the page-dot highlight for the current totalEvNumber.
            UpdateFrifixDesc();
        }

        

    }
}
