/*
 * Shows the running statistics of a table session: a countdown of remaining game time, hand count,
 * buy-ins, pot and fee totals, a ranked player list and a visitor list. FadeIn subscribes to the
 * ModelEvent.OnCurrBill event and requests the current bill from TableModel, and FadeOut
 * unsubscribes. Each OnCurrBill event calls InvalidView, which reaches UpdateView and then
 * OnBillUpdate. OnBillUpdate reads TableModel.instance.boardInfo and builds data arrays for two
 * BaseGrid panels. Update recomputes the countdown every frame on its own, from the model's start
 * time and duration.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

using IxlaRio;
using MiniGameClientProto;

namespace TelroNor{
	public class RoundMainPanel :BaseBoxInPlayScene,IEventListener  
    {
        public GameObject roundItemPerfab;//战绩信息节点
        public GameObject visitItemPerfab;//V市人信息节点

        public Text handCountText;
        public Text totalBuyInText;
        public Text avgPotText;
        public Text totalWaterText;
        public Text avgTimeText;
        public Text remainText;
        public Text funeText;
        //----------再加载player背包里
        public BaseGrid mPlayerPanel;
        //----------V市人使用grid
        public BaseGrid mVisitorPanel;

        // Update is called once per frame
        protected override void Update()
        {
            base.Update();
            if (TableModel.instance.groupIsStart)
            {
                // Current time is divided by 1000 so it matches gameStartTime, which the
                // subtraction treats as seconds.
                long currTimeS = TKUtils.GetTimestamp(System.DateTime.Now) /1000;
                // Remaining seconds = duration in minutes × 60 − elapsed seconds. For example, a
                // 90-minute game started 100 s ago gives 5400 − 100 = 5300 s, shown below as
                // 01:28:20.
                long remainTimeS = TableModel.instance.gameDurationTime * 60 - (currTimeS - (long)TableModel.instance.gameStartTime);
                if (remainTimeS <= 0)
                {
                    this.remainText.text = "00:00:00";
                }
                else
                {
                    // One second is 10,000,000 TimeSpan ticks; each field is then padded to two
                    // digits by hand.
                    System.TimeSpan span = new System.TimeSpan(remainTimeS * 10000000);
                    string strRemain = (span.Hours < 10 ? "0" + span.Hours : "" + span.Hours)+ ":" +(span.Minutes < 10 ? "0" + span.Minutes : "" + span.Minutes) + ":"+(span.Seconds < 10 ? "0" + span.Seconds : "" + span.Seconds);
                    this.remainText.text = strRemain;
                }
                

            }else
            {
                // Shown while the group has not started ("暂未开始", not yet started).
                this.remainText.text = "暂未开始";
            }
        }
        public override void FadeIn()
        {
            base.FadeIn();
            // Listener is attached before the request so a quick reply is not missed; FadeOut
            // removes it with the same call and a false flag.
            EventDispatcherManager.instance.AttachListener<ModelEvent>(this, ModelEvent.OnCurrBill);
            RequestRoundInfo();

            // Draws right away from whatever bill data the model already holds, before the reply
            // arrives.
            InvalidView();
        }

        public override void FadeOut()
        {
            base.FadeOut();
            EventDispatcherManager.instance.AttachListener<ModelEvent>(this, ModelEvent.OnCurrBill,false);
        }

        private void RequestRoundInfo()
        {
            TableModel.instance.RequestCurrBill();
        }

        /// <summary>
        /// Only OnCurrBill triggers a redraw; every event returns false.
        /// </summary>
        public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
        {
            switch((ModelEvent)key)
            {
                case ModelEvent.OnCurrBill:
                    InvalidView();
                    break;
            }
            return false;
        }

        void OnBillUpdate()
        {
            // With no board info yet, nothing is updated and the previous text and lists stay on
            // screen.
            if (TableModel.instance.boardInfo == null)
            {
                return;
            }
            List<TPlayerRoundInfo> positiveList = new List<TPlayerRoundInfo>();
            List<TPlayerRoundInfo> negtiveList = new List<TPlayerRoundInfo>();
            long positiveMax = 0;
            long negtiveMin = 0;

            long maxRoundCoin = 0;
            long roundCoinSelf = 0;

            long totalBuyIn = 0;

            foreach (TPlayerRoundInfo playerRoundInfo in TableModel.instance.boardInfo.vecBillInfo)
            {
                totalBuyIn += playerRoundInfo.buyinChips;
                maxRoundCoin = System.Math.Max(maxRoundCoin, playerRoundInfo.roundCoin);
                if (playerRoundInfo.lUin == LoginModel.instance.uin)
                {
                    roundCoinSelf = playerRoundInfo.roundCoin;
                }
                //如果是负数
                if (playerRoundInfo.roundCoinHistory < 0)
                {
                    negtiveList.Add(playerRoundInfo);
                    negtiveMin = System.Math.Min(negtiveMin, playerRoundInfo.roundCoinHistory);
                }
                else
                {
                    positiveList.Add(playerRoundInfo);
                    positiveMax = System.Math.Max(positiveMax, playerRoundInfo.roundCoinHistory);
                }
            }

            this.funeText.text =  "组局基金：  " +  TableModel.instance.boardInfo.lGroupFund.ToString()  +  "/"+TableModel.instance.m_iFundUpperLimit;

            // Divisor is at least 1, so an empty player list cannot divide by zero.
            int totalPlayer = System.Math.Max(1,TableModel.instance.allPlayers.Count);
            long avgBuyIn = totalBuyIn / totalPlayer;

            this.handCountText.text = TableModel.instance.boardInfo.iNumOfRound.ToString();
            this.totalBuyInText.text = TableModel.instance.boardInfo.iTotalBuyin.ToString();
            // With no hands played the total itself is shown, which avoids a division by zero.
            if (TableModel.instance.boardInfo.iNumOfRound > 0)
            {
                this.avgPotText.text = (TableModel.instance.boardInfo.lTotalWater / TableModel.instance.boardInfo.iNumOfRound).ToString();
            }else
            {
                this.avgPotText.text =  TableModel.instance.boardInfo.lTotalWater.ToString();
            }
            
            this.totalWaterText.text = TableModel.instance.boardInfo.lTotalWater.ToString();
            this.avgTimeText.text = TableModel.instance.boardInfo.iAvgTimeCost.ToString() + "s";

            // Both lists are sorted ascending and read backwards below. Winners come out largest
            // first, and losers from closest to zero down to the biggest loss.
            List<TPlayerRoundInfo> positiveSortList = positiveList.OrderBy(roundInfo => roundInfo.roundCoinHistory).ToList();
            List<TPlayerRoundInfo> negtiveSortList = negtiveList.OrderBy(roundInfo => roundInfo.roundCoinHistory).ToList();
            
            List<TRoundInfoData> tRoundInfoDatas = new List<TRoundInfoData>();

            int index = 0;


            // Ranks are 1-based and continue from the winners into the losers. For example,
            // results 30, 0, −5, −100 get indices 1, 2, 3, 4 in that order.
            for (int i = positiveSortList.Count - 1;i>=0;i--)
            {
                index ++;
                TRoundInfoData tRoundInfoData = new TRoundInfoData();
                tRoundInfoData.index = index;
                tRoundInfoData.tTPlayerRoundInfo = positiveSortList[i];

                tRoundInfoDatas.Add(tRoundInfoData);
            }

            for(int i = negtiveSortList.Count - 1;i>=0;i--)
            {
                index ++;
                TRoundInfoData tRoundInfoData = new TRoundInfoData();
                tRoundInfoData.index = index;
                tRoundInfoData.tTPlayerRoundInfo = negtiveSortList[i];

                tRoundInfoDatas.Add(tRoundInfoData);
            }

            for(int i = 0;i<tRoundInfoDatas.Count;i++)
            {
                TRoundInfoData tRoundInfoData = tRoundInfoDatas[i];
                // A player counts as in game only if TableModel still finds them by uin;
                // RoundInfoListItem fades those who are not.
                if (TableModel.instance.GetPlayerDataByUin(tRoundInfoData.tTPlayerRoundInfo.lUin) != null)
                {
                    tRoundInfoData.bInGame = true;
                }else
                {
                    tRoundInfoData.bInGame = false;
                }
            }

            // Setting source hands the ranked rows to the player grid.
            this.mPlayerPanel.source= tRoundInfoDatas.ToArray();

            // Visitors are listed only when the model has a view list; otherwise the visitor grid
            // keeps its previous source.
            if (TableModel.instance.viewList != null)
            {
                List<PlayerData> visitDatas = new List<PlayerData>();
                List<PlayerData> offLineissitDatas = new List<PlayerData>();

                for (int i = 0; i < TableModel.instance.viewList.Count; i++)
                {
                    if (TableModel.instance.viewList[i].bInGame)
                    {
                        visitDatas.Add(TableModel.instance.viewList[i]);
                    }else
                    {
                        offLineissitDatas.Add(TableModel.instance.viewList[i]);
                    }
                }
                // Visitors in the game come first and the rest follow, each group in the model's
                // order.
                for (int i = 0; i <offLineissitDatas.Count; i++)
                {
                    visitDatas.Add(offLineissitDatas[i]);
                }

                this.mVisitorPanel.source = visitDatas.ToArray();
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            OnBillUpdate();
        }

        public int GetListenerPriority(uint eventKey)
        {
            return 0;
        }
    }
}
