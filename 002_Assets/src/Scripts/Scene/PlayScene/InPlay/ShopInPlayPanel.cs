/*
 * In-game shop panel with tabs for goods and a chip exchange slider. InitUI fills in the chip
 * amounts, wires the slider, toggles and confirm button, and requests shop data. On mobile it also
 * requests pay product info; on other platforms it parses a fixed JSON payload as that info.
 * OnShopData feeds the loaded goods lists into the two grids. Tapping a goods item raises
 * OnShopBuyData, which asks for confirmation and then sends either a platform payment or an
 * in-shop purchase. A loading indicator stays up until a result or error event hides it. InitEvent
 * registers the handlers.
 */
using System.Collections.Generic;
using ShopProto;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using Pay;

namespace TelroNor
{
    public class ShopInPlayPanel : BaseBoxInPlayScene
    {
        public Toggle[] toggles;
        public Text[] toggleLabels;
        public GameObject[] togglePanels;

        public Text[] moneyTexts;
        public Text costText;
        public Slider slider;

        public BaseGrid mCoinPanel;

        public BaseGrid mDiamonPanel;

        private bool bNeedShowLoading;

        public Button mChangeChipBtn;

        /// <summary>
        /// Static flag that is true between FadeIn and FadeOut, so other code can tell whether the
        /// panel is open.
        /// </summary>
        public static bool bIsShow = false;

        protected override void Update()
        {
            base.Update();

            // The exchange button is re-checked every frame and is enabled only while TableModel
            // reports being in a table.
            mChangeChipBtn.interactable = TableModel.instance.IsInTable();

        }

        #region IScene接口
        public override void FadeIn()
        {
            base.FadeIn();
            bIsShow = true;

        }

        public override void FadeOut()
        {
            base.FadeOut();
            bIsShow = false;
        }

        protected override void InitUI()
        {
            base.InitUI();

            // The three chip options are one, two and three times defaultTakenBet; the slider
            // value selects the index.
            moneyTexts[0].text = TableModel.instance.defaultTakenBet.ToString();
            moneyTexts[1].text = (TableModel.instance.defaultTakenBet*2).ToString();
            moneyTexts[2].text = (TableModel.instance.defaultTakenBet*3).ToString();
            costText.text = TKNumberFormat.FormatMoney(TableModel.instance.buyinChipsCost);

            mChangeChipBtn.interactable = TableModel.instance.IsInTable();
            mChangeChipBtn.onClick.AddListener(OnSureButtonClick);
            slider.onValueChanged.AddListener(delegate { OnSliderChange(); });
            foreach (Toggle toggle in toggles)
                toggle.onValueChanged.AddListener(delegate { OnToggleChange(); });

            // Mobile builds fetch pay product info remotely, so both completion flags are reset
            // before the requests.
            if (Application.platform == RuntimePlatform.IPhonePlayer 
                || Application.platform == RuntimePlatform.Android)
            {
                ShopModel.instance.mpDataComplete = false;
                ShopModel.instance.shopDataComplete = false;
                ShopModel.instance.RequestShopData();
                //由于是获取midas支付的商品，call pay里请求的接口
                Pay.PayRequester.GetMpInfo(LoginModel.instance.loginPlatform);
                if (!ShopModel.instance.HasFullData())
                {
                    // Data is not ready yet, so loading is shown when a goods tab becomes active;
                    // OnShopData clears this flag.
                    bNeedShowLoading = true;
                }
                else
                {
                    // Data is already complete, so the grids are filled now, with 0 passed as the
                    // success code.
                    OnShopData(0, null);
                }
            }
            else
            {
                // Other platforms mark pay info as complete and parse a fixed JSON payload, so
                // only the shop data request is outstanding.
                ShopModel.instance.mpDataComplete = true;
                ShopModel.instance.shopDataComplete = false;
                ShopModel.instance.RequestShopData();
                string midasScheme = "{\"ret\":0,\"list\":\"[1000,2000,5000,10000]\",\"rate\":10,\"firstsave_present_count\":0,\"present_level\":\"[9,9,100,100,200,200,500,500]\",\"begin_time\":\"\",\"end_time\":\"\",\"mp_info\":{\"utp_mpinfo\":[{\"num\":\"10\", \"send_rate\":\"0\", \"send_num\":\"10\", \"send_type\":\"2\", \"send_ext\":\"\", \"ex_send\":[]}, {\"num\":\"100\", \"send_rate\":\"0\", \"send_num\":\"100\", \"send_type\":\"2\", \"send_ext\":\"\", \"ex_send\":[]}, {\"num\":\"200\", \"send_rate\":\"0\", \"send_num\":\"200\", \"send_type\":\"2\", \"send_ext\":\"\", \"ex_send\":[]}, {\"num\":\"500\", \"send_rate\":\"0\", \"send_num\":\"500\", \"send_type\":\"2\", \"send_ext\":\"\", \"ex_send\":[]}],\"utp_mpinfo_ex\":{\"title\":\"\", \"type\":\"\"},\"mall_url\":\"\",\"result_url\":\"\",\"actset_id\":\"DRM150906000000004941\",\"mpinfo_ex\":{\"title\":\"\",\"title_url\":\"\"}},\"product_list\":[],\"mall_url\":\"\",\"result_url\":\"\",\"first_save_flag\":0,\"support_pc_mp\":\"0\"}";

                PayMpInfo payMpInfo = PayHelper.parsePayMpJsonInfo(midasScheme);
                ShopModel.instance.payMpInfo = payMpInfo;

                if (!ShopModel.instance.HasFullData())
                {
                    bNeedShowLoading = true;
                }
                else
                {
                    OnShopData(0, null);
                }
            }

            // Syncs the panels and label colors with the initial toggle state.
            OnToggleChange();
        }

        public void OnToggleChange()
        {
            // Toggle i controls togglePanels[i] and toggleLabels[i]. The active tab gets a green
            // label and inactive tabs a blue-grey one.
            for (int i = 0; i < toggles.Length; i++)
            {
                if (toggles[i].isOn) 
                {
                    togglePanels[i].SetActive(true);
                    toggleLabels[i].color = new Color(10f/255f,218f/255f,134f/255f);
                    // Only tabs 0 and 1 wait on shop data here.
                    if (i < 2)
                    {
                        //防止第一次进入商店，调用ShopData回来的太慢，第一个tab页显示不出来
                        if (bNeedShowLoading)
                        {
                            showLoading(0);
                        }
                    }
                }else
                {
                    togglePanels[i].SetActive(false);
                    toggleLabels[i].color = new Color(133f / 255f, 157f / 255f, 187f / 255f);
                }
            }
        }

        /// <summary>
        /// Confirm handler for the chip exchange: slider value v requests v + 1 times
        /// defaultTakenBet.
        /// </summary>
        public void OnSureButtonClick()
        {
            int multi = (int)slider.value;

            // A player who is not seated (seat id -1) exchanges nothing, but the panel still
            // closes.
            if (TableModel.instance.mySeatId != -1)
            {
                // The exchange is sent right away if the player is only watching, their last
                // action command id is 55, or the game has not started. Example: defaultTakenBet
                // 1000 with slider 2 requests 3000.
                if (TableModel.instance.GetMyPlayerData().isLookOn || TableModel.instance.GetMyPlayerData().lastActionCmdId == 55 || !TableModel.instance.bGameStart)
                {
                    TableModel.instance.RequestExchange(TableModel.instance.defaultTakenBet * (multi + 1));
                }
                else
                {
                    // Otherwise the amount is saved in exchangeMoney, and a box says the chips are
                    // added after folding or when the hand ends.
                    long addMoney=TableModel.instance.defaultTakenBet * (multi + 1);
                    TableModel.instance.exchangeMoney = addMoney;
                    PlayScene.instance.ShowExchangeBox(1, "您弃牌或牌局结束后", "将增加<color=#00ed79>"+addMoney+"</color>筹码");
                }
            }
            FadeOut();
        }

        public void OnSliderChange()
        {
            int sliderValue = (int)slider.value;
            for(int i=0;i<moneyTexts.Length;i++)
            {
                if (i == sliderValue)
                {
                    moneyTexts[i].color = new Color(239f / 255f, 182f / 255f, 44f / 255f);
                    moneyTexts[i].fontSize = 36;
                }
                else
                {
                    moneyTexts[i].color = new Color(133f/255f,157f/255f, 187f/255f);
                    moneyTexts[i].fontSize = 28;
                }
            }

            // The cost scales with the chosen multiple; slider 1 shows twice buyinChipsCost.
            costText.text = TKNumberFormat.FormatMoney(TableModel.instance.buyinChipsCost * (sliderValue + 1));
        }
        #endregion
        #region 数据相关
        protected override void InitEvent(System.Collections.Generic.Dictionary<ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            // Maps each shop and payment event to its handler; the base entries are added first.
            dic.Add(ModelEvent.OnShopData, OnShopData);
            dic.Add(ModelEvent.OnShopBuyData, onShopBuyData);
            dic.Add(ModelEvent.OnShopBuyGold, onShopBuyResp);
            dic.Add(ModelEvent.OnShopError, OnShopError);

            dic.Add(ModelEvent.OnMidasPayCallback, onMidasPayCallback);
            dic.Add(ModelEvent.onMidasMpError, onMidasMpError);
            dic.Add(ModelEvent.onMidasNeedLogin, onMidasNeedLogin);
            dic.Add(ModelEvent.onMidasCommonError, onMidasCommonError);
        }

        /// <summary>
        /// 数据回调
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        protected void OnShopData(object param1, object param2)
        {
            // Any reply, success or failure, ends the pending loading state.
            bNeedShowLoading = false;
            hideLoading();
            // param1 is a result code where 0 means success; any other code shows an error with
            // the code appended.
            if ((int)param1 == 0)
            {
                Dictionary<int, TSaleGoodsCategory> shopDatasDic = ShopModel.instance.shopDatasDic;

                if (shopDatasDic != null)
                {
                    // Category 1 fills the diamond grid and category 2 the coin grid. A null
                    // category or list leaves that grid as it was.
                    TSaleGoodsCategory category = shopDatasDic[1];
                    List<TSaleGoodsInfo> shopItem = category != null ? category.vecSaleGoodsInfo : null;

                    if(category != null && shopItem != null)
                    {
                        mDiamonPanel.source = shopItem.ToArray();
                    }

                    category = shopDatasDic[2];
                    shopItem = category != null ? category.vecSaleGoodsInfo : null;
                    if (category != null && shopItem != null)
                    {
                        mCoinPanel.source = shopItem.ToArray();
                    }
                }
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("拉取商品列表失败，请稍后再试(").Append(param1.ToString()).Append(")");
                InfoPanel.ShowInfoPanel(builder.ToString(), InfoPanel.OK);
            }
        }

        /// <summary>
        /// 购买数据回调
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        protected void onShopBuyData(object param1, object param2)
        {
            // Anything other than a TSaleGoodsInfo is ignored.
            ShopProto.TSaleGoodsInfo saleGoodsInfo = param1 as ShopProto.TSaleGoodsInfo;
            if (saleGoodsInfo != null)
            {
                // The same category ids choose the purchase path: 1 for diamonds, 2 for coins. Any
                // other id is ignored.
                if (saleGoodsInfo.iCategoryID == 1)
                {
                    buyDiamon(saleGoodsInfo);
                }
                else if (saleGoodsInfo.iCategoryID == 2)
                {
                    BuyCoin(saleGoodsInfo);
                }
            }
        }

        void buyDiamon(ShopProto.TSaleGoodsInfo saleGoodsInfo)
        {
            StringBuilder builder = new StringBuilder();
            // The confirmation shows the price uPayCount and the formatted diamond count.
            builder.Append("您确定以").Append("<color=#ec9600> ￥").Append(saleGoodsInfo.uPayCount).Append(" </color>购买");
            builder.Append("<color=#ec9600> ");
            builder.Append(TKNumberFormat.FormatMoney(saleGoodsInfo.uItemCount)).Append(" 钻石？</color>");
            InfoPanel.ShowInfoPanel(builder.ToString(), InfoPanel.OK | InfoPanel.CANCEL, 0, true, (flag, isTimeOut) =>
            {
                if (flag == InfoPanel.OK)
                {
                    showLoading();
                    // On OK a payment is requested with the item count and pay name. Loading stays
                    // until a pay callback or error event hides it.
                    ShopModel.instance.RequestPayGame(saleGoodsInfo.uItemCount.ToString(), saleGoodsInfo.sPayName);
                }
            }, null);
        }

        void BuyCoin(ShopProto.TSaleGoodsInfo saleGoodsInfo)
        {
            StringBuilder builder = new StringBuilder();
            // Coins are priced in diamonds, so on OK this goes through RequestBuyGoods instead of
            // a payment.
            builder.Append("您确定以<color=#ec9600> ").Append(saleGoodsInfo.uPayCount).Append(" </color>钻石购买");
            builder.Append("<color=#ec9600> ");
            builder.Append(TKNumberFormat.FormatMoney(saleGoodsInfo.uItemCount)).Append("金币？</color>");
            InfoPanel.ShowInfoPanel(builder.ToString(), InfoPanel.OK | InfoPanel.CANCEL, 0, true, (flag, isTimeOut) =>
            {
                if (flag == InfoPanel.OK)
                {
                    showLoading();
                    ShopModel.instance.RequestBuyGoods(saleGoodsInfo);
                }
            }, null);
        }

        protected void onShopBuyResp(object param1, object param2)
        {
            hideLoading();
            // rspCode 0 means success; any other code is shown as a failure with the code.
            int rspCode = (int)param1;
            if (rspCode == 0)
            {
                InfoPanel.ShowInfoPanel("购买成功", InfoPanel.OK, 0, true, (flag, isTimeOut) =>
                {
                    return;
                }, null);
            }
            else
            {
                string message = "购买失败：" + rspCode.ToString();
                InfoPanel.ShowInfoPanel(message, InfoPanel.OK, 0, true, (flag, isTimeOut) =>
                {
                    return;
                }, null);
            }
        }

        void OnShopError(object param1, object param2)
        {
            hideLoading();

            string message = null;
            // param1 is unboxed to int and then read as a shop server result code.
            E_SHOPSVR_RET_CODE retCode = (E_SHOPSVR_RET_CODE)(int)param1;
            switch (retCode)
            {
                case E_SHOPSVR_RET_CODE.RET_SHOP_MONEY_NOT_ENOUGH:
                    // Not enough diamonds: OK turns on the first tab, and that toggle's listener
                    // then runs OnToggleChange.
                    InfoPanel.ShowInfoPanel("您的钻石不足，是否马上购买钻石？", InfoPanel.OK | InfoPanel.CANCEL, 0, true, (flag, isTimeOut) =>
                    {
                        if (flag == InfoPanel.OK)
                        {
                            toggles[0].isOn = true;
                        }
                        return;
                    }, null);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_GOODS_NOT_CONFIG:
                    message = "商品未配置";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_GOODS_PAYID_NOT_MATCH:
                    message = "支付货币类型不符";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_GOODS_PRICE_NOT_MATCH:
                    message = "价格不符";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_QUERY_PAYITEM_FAILED:
                    message = "查询货币数量失败";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_PAY_FAILED:
                    message = "消耗货币失败";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_DELIVER_GOODS_FAILED:
                    message = "发放商品失败";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                case E_SHOPSVR_RET_CODE.RET_SHOP_FAILED:
                    message = "购买失败，请重试。";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
                // An unlisted code gets the same generic message as RET_SHOP_FAILED.
                default:
                    message = "购买失败，请重试。";
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                    break;
            }
        }

        /// <summary>
        /// 处理支付回调
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        void onMidasPayCallback(object param1, object param2)
        {
            // The pay callback only ends loading; no balance is refreshed here.
            hideLoading();
        }
        
        void onMidasMpError(object param1, object param2)
        {
            hideLoading();
            string message = param2 as string;
            // A default message is used when param2 is not a non-empty string.
            if (string.IsNullOrEmpty(message))
            {
                message = "获取钻石列表失败，请重试!";
            }
            InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
        }

        void onMidasNeedLogin(object param1, object param2)
        {
            hideLoading();
            string message = param2 as string;
            if (string.IsNullOrEmpty(message))
            {
                message = "授权过期，请重新登录游戏!";
            }
            InfoPanel.ShowInfoPanel(message, InfoPanel.OK | InfoPanel.CANCEL, 0, true, (flag, isTimeOut) =>
            {
                if (flag == InfoPanel.OK)
                {
                    // Confirming logs the player out; Cancel only closes the box.
                    LoginModel.instance.LoginOut();
                }
            }, null);
        }

        void onMidasCommonError(object param1, object param2)
        {
            hideLoading();
            // param1 is converted to int; if the conversion fails, scheme stays -1.
            int scheme = -1;
            try
            {
                scheme = System.Convert.ToInt32(param1);
            }
            catch (System.Exception)
            {
            }
            // Scheme 2 is ignored without any message. Other schemes show param2 only when it is
            // non-empty.
            if (scheme != 2)
            {
                string message = param2 as string;
                if (!string.IsNullOrEmpty(message))
                {
                    InfoPanel.ShowInfoPanel(message, InfoPanel.OK);
                }
            }            
        }
        #endregion
    }
}
