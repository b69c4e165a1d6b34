/*
 * A form for creating a game room. The blind slider indexes the zone list from ZoneModel and the
 * time slider indexes ZoneModel.gameTimes. Blinds, buy-in and host cost are shown, and the cost
 * turns red when cost plus buy-in exceeds the balance. On open it restores the last choices from
 * PlayerPrefs, fills from the cached zone list and asks for a fresh one. ListZone and
 * OnGetBallance events update the display. Start builds a Hashtable of room settings, requests a
 * sit-down and saves the choices.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using System;
using IxlaRio;

namespace TelroNor
{
    /// <summary>
    /// 组局面板
    /// </summary>
    public class GroupBoardPanel : MainNextPanel
    {
        public UnityEngine.UI.InputField groupNameInput;

        public UnityEngine.UI.Slider blindSlider;

        public UnityEngine.UI.Slider timeSlider;

        public UnityEngine.UI.Text blindText;

        public UnityEngine.UI.Text buyInText;

        public UnityEngine.UI.Text costText;

        public UnityEngine.UI.Text totalMoneyText;

        public UnityEngine.UI.InputField groupFundInput; 

        public GameObject[] hourGameObjects;

        public GameObject[] bigHourGameObjects;

        public GameObject[] pointSelect;

        /// <summary>
        /// Cached zone list; while it is null or empty the slider and cost handlers return early.
        /// </summary>
        private List<ZoneData> zondDatas;

        public UnityEngine.UI.Button startButton;
        public UnityEngine.UI.Button fundPromptBtn;
        public GameObject fundPromptGO;
        public UnityEngine.UI.Text fundPromptText;
        protected override void InitUI()
        {
            base.InitUI();

            // GetString gives an empty string, not null, for a missing key, so the input is set on
            // every open and is empty on first use.
            if(PlayerPrefs.GetString("preRoomName") != null)
            {
                groupNameInput.text = UIUtils.RemoveEmoji(PlayerPrefs.GetString("preRoomName"));
            }

            fundPromptBtn.onClick.AddListener(()=>{
                fundPromptGO.SetActive(!fundPromptGO.activeSelf);
            });
            startButton.onClick.AddListener(onStartBtnClick);
            blindSlider.onValueChanged.AddListener(delegate { OnBlindSliderChange(); });
            timeSlider.onValueChanged.AddListener(delegate { OnTimeSliderChange(); });

            // Uses whatever zone list is cached now; if it is empty a loading indicator stays up
            // until the ListZone event arrives.
            UpdateListZoneHandle();
            
            totalMoneyText.text = TKNumberFormat.FormatMoney(UserModel.instance.GetMyUserData().lBallance, false, false);
            UpdateCost();
            //拉去最新数据，保证界面准确
            ZoneModel.instance.RequestListZone();
        }

        public void onStartBtnClick()
        {
            Hashtable hashtable=new Hashtable();

            // The blind slider value is used as an index into a fresh ZoneModel list here, not
            // into zondDatas.
            int number=(int)blindSlider.value;
            long costNumber = 0;
                costNumber=GetCostBallance();
            
            UserData dataUser = UserModel.instance.GetMyUserData();
            
            List<ZoneData> zoneDatas=ZoneModel.instance.GetList();
            hashtable.Add("zoneId", (short)(zoneDatas[number].iZoneID));
               hashtable.Add("gameOpen", true);
             //做gamename非空处理
            string gameName = groupNameInput.text;
            // An empty name becomes the nickname plus a fixed suffix, cut to 12 characters; an
            // 11-character nickname gives 14 characters, trimmed to the first 12.
            if (gameName == null || gameName == string.Empty)
            {
                    UserData data = UserModel.instance.GetMyUserData();
                    gameName = data.nickName + "的牌局";

                    if (gameName.Length > 12)
                    {
                        gameName = gameName.Substring(0, 12);
                    }
            }
            hashtable.Add("gameName", gameName);
            // number now holds the time index, and it is this value that is later saved as
            // preTime.
            number = (int)timeSlider.value;
                hashtable.Add("gameTime",ZoneModel.instance.gameTimes[number]);

                int groupFund = 0;

                if(groupFundInput.text != null && groupFundInput.text != string.Empty)
                {
                    // Text that does not parse leaves groupFund at 0, because TryParse writes 0 on
                    // failure.
                    int.TryParse(groupFundInput.text, out groupFund);
                }

                hashtable.Add("groupFund",groupFund);

                // 创建牌局时增加座位模式
                if( TableModel.instance.groupIdWhoCreateBoard > 0)
                {
                                                                 
                    // Only in this branch is the group ID sent along with the sit mode.
                    hashtable.Add("sitmode",(short)CreateTableMode.create_table_in_group_id_whocreate_board);
                    hashtable.Add("groupId",TableModel.instance.groupIdWhoCreateBoard);
                }
                else
                {
                    hashtable.Add("sitmode",(short)CreateTableMode.create_table_no_need_certainly_in_group);
                }
                TableModel.instance.RequestSitDown(hashtable, true);
     	        // The info panel is given its own ID string.
     	        InfoPanel.ShowInfoPanel("正在创建房间中，请稍候...",0,10,true,null,"createRoomInfoPanelId");
                PlayerPrefs.SetString("preRoomName", gameName);
                // The blind index is saved, and UpdateListZoneHandle reads it back to restore the
                // sliders.
                PlayerPrefs.SetInt("preBlind", (int)blindSlider.value);
                PlayerPrefs.SetInt("preTime", number);
                PlayerPrefs.SetInt("groupFund", groupFund);

        }
        
      
        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnGetBallance, OnGetBallanceHandler);
            dic.Add(ModelEvent.ListZone, OnListZoneHandler);
        }

        private void OnListZoneHandler(object param1, object param2)
        {
            hideLoading();
            UpdateListZoneHandle();
        }
        private void OnGetBallanceHandler(object param1, object pararm2)
        {
            // The balance display is refreshed and the cost colour checked again against the new
            // balance.
            totalMoneyText.text = TKNumberFormat.FormatMoney(UserModel.instance.GetMyUserData().lBallance, false, false);   
            UpdateCost();
        }

        public void OnBlindSliderChange()
        {
            if (zondDatas == null)
            {
                return;
            }
            if (zondDatas.Count == 0)
            {
                TKLog.Debug("没有可选的盲注级别");
                return;
            }

            int number = (int)blindSlider.value;

            // Shows small and big blind, for example 50 gives "50/100".
            blindText.text = zondDatas[number].iSmallBlind + "/" + 2* zondDatas[number].iSmallBlind;

            // Buy-in is 200 small blinds, so 50 gives 10000, shown as "10k".
            UpdateBuyInText(200* zondDatas[number].iSmallBlind);

            UpdateCost();
        }


        /// <summary>
        /// 修改带入
        /// </summary>
        /// <param name="buyInNumber"></param>
        void UpdateBuyInText(long buyInNumber)
        {

            // Only exact thousands above 1000 are shortened: 2000 shows "2k", while 1000 and 2500
            // stay as they are.
            if (buyInNumber % 1000 == 0 && buyInNumber>1000)
            {
                buyInText.text = buyInNumber/1000 +"k";
            }
            else
            {
                buyInText.text = buyInNumber+"";
            }

        }
        /// <summary>
        /// 主持人费用改变
        /// </summary>
        public void OnTimeSliderChange()
        {
            int number = (int)timeSlider.value;
            if (zondDatas == null)
            {
                return;
            }
            if (zondDatas.Count == 0)
            {
                TKLog.Debug("没有可选的盲注级别");
                return;
            }
            // hourGameObjects and pointSelect are indexed with the same i, so they need at least
            // as many entries as bigHourGameObjects; dots up to the chosen index are lit.
            for (int i=0; i< bigHourGameObjects.Length; i++ )
            {
                bigHourGameObjects[i].SetActive(false);
                hourGameObjects[i].SetActive(true);
                pointSelect[i].SetActive(i<= number) ;
            }
         
            // The chosen hour shows its large marker in place of the small one.
            bigHourGameObjects[number].SetActive(true);
            hourGameObjects[number].SetActive(false);
            UpdateCost();
        }

        void UpdateCost()
        {
            if (zondDatas == null)
            {
                return;
            }
            if (zondDatas.Count == 0)
            {
                TKLog.Debug("没有可选的盲注级别");
                return;
            }
            int number = (int)timeSlider.value; 
            int index=(int)blindSlider.value;
            long cost=GetCostBallance();
            costText.text = TKNumberFormat.FormatMoney(cost, false, false);
            UserData datauser = UserModel.instance.GetMyUserData();
            // The check adds the zone's buy-in cost to the host cost; when the total is within the
            // balance the text is amber instead.
            if (cost + zondDatas[index].buyinChipsCost > datauser.lBallance)
            {
                costText.color = Color.red;
            }
            else
            {
                costText.color = new Color(0xEA / 255f, 0x9D / 255f, 0x00 / 255f);
            }
            

        }

        /// <summary>
        /// The cost is gameOpenCost × 2 × time index, with index 0 costing one gameOpenCost; for
        /// gameOpenCost 100, indexes 0, 1 and 2 cost 100, 200 and 400.
        /// </summary>
        long GetCostBallance()
        {
            int number = (int)timeSlider.value;
            int index = (int)blindSlider.value;
                long cost = zondDatas[index].gameOpenCost* 2 * number;
                
                if (number == 0)
                {

                    cost = zondDatas[index].gameOpenCost;
                }
            return cost;
        }

        void UpdateListZoneHandle()
        {
            zondDatas = ZoneModel.instance.GetList();
            // The fund rate from ZoneModel is placed into a rich-text prompt.
            fundPromptText.text = "<color=#ffffffff>每局结束后将会有</color><color=#ffcf2fFF>"+ZoneModel.instance.fundRate.ToString()+"%</color><color=#ffffffff>的积分分配到组局基金里，以输入的数字为上限。</color>";
            if (zondDatas != null && zondDatas.Count > 0)
            {
                // The slider maximums follow the list sizes so that slider values stay valid
                // indexes.
                blindSlider.maxValue = zondDatas.Count - 1;
                timeSlider.maxValue = ZoneModel.instance.gameTimes.Count - 1;
                // A saved blind index of 0 reads the same as nothing saved, so in that case time
                // and fund are not restored either.
                if (PlayerPrefs.GetInt("preBlind") != 0)
                {
                    blindSlider.value = PlayerPrefs.GetInt("preBlind");
                    timeSlider.value = PlayerPrefs.GetInt("preTime");
                    
                    groupFundInput.text = PlayerPrefs.GetInt("groupFund").ToString();
                }
                // The handlers are called directly because Slider.onValueChanged fires only when
                // the value actually changes.
                OnBlindSliderChange();
                OnTimeSliderChange();
            }else
            {
                // The loading indicator stays up until OnListZoneHandler hides it.
                showLoading(0);
            }
        }

    }
}
