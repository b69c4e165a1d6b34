/*
 * Player statistics block built from bars that tween from 0 to a target value. Five targets come
 * from the user's professional statistics, and one is threeBetCount over total hands. Each bar
 * drives a radial fill, a number text and a trailing percent node. A row of five cards shows the
 * best hand when one exists. InitUI creates the cards and UpdateView only fills them, so InitUI
 * must run first.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor {
    public class PersonalContainer : BaseUI {
	    /// <summary>
	    /// 入局率
	    /// </summary>
	    public Image rujulvImage;     
	    public Text rujulvText;
	    
	    /// <summary>
	    /// 胜率
	    /// </summary>
	    public Image shenglvImage;
	    public Text shenglvText;        
	    
	    /// <summary>
	    /// 加注率
	    /// </summary>
	    public Image jiazhulvImage;     
	    public Text jiazhulvText;
	    
	    /// <summary>
	    /// 摊牌率
	    /// </summary>
	    public Image tanpailvImage;     
	    public Text tanpailvText;
	    
	    /// <summary>
	    /// 转牌续投率
	    /// </summary>
	    public Image tbetlvImage;
	    public Text tbetlvText;
	    
	    /// <summary>
	    /// 翻牌续投率
	    /// </summary>
	    public Image cbetlvImage;
	    public Text cbetlvText;

	    /// <summary>
	    /// 暂无最佳牌型文本
	    /// </summary>
	    public Text noCardTypeText;

	    /// <summary>
	    /// 最佳牌型文本
	    /// </summary>
	    public Text cardTypeText;

	    /// <summary>
	    /// 百分比展示节点
	    /// </summary>
	    public RectTransform rujulvPercentRT;
	    public RectTransform shenglvPercentRT;
	    public RectTransform jiazhulvPercentRT;
	    public RectTransform tanpailvPercentRT;
	    public RectTransform tbetlvPercentRT;
	    public RectTransform cbetlvPercentRT;


	    /// <summary>
	    /// The five cards created in InitUI; UpdateView matches them by position against mBestCard.
	    /// </summary>
	    private PokerCard[] maxCardTypes;
	    public RectTransform pokerCardGroup;

	    protected override void InitUI() {
		    base.InitUI();

		    maxCardTypes = new PokerCard[5];
		    for(int i = 0; i < 5; i++) {
			    GameObject pokerCard = PokerCardFactory.instance.CreatePokerCard(pokerCardGroup, 1);
			    pokerCard.GetComponent<RectTransform>().localScale = Vector3.one;
			    // Cards sit 101 units apart, centered on the group: i = 0..4 gives x = -202, -101,
			    // 0, 101, 202.
			    pokerCard.GetComponent<RectTransform>().localPosition = new Vector3((i - 2) * 101, -21, 0);
			    maxCardTypes[i] = pokerCard.GetComponent<PokerCard>();
		    }
	    }

	    protected override void UpdateView() {
		    base.UpdateView();
		    UserData userData = UserModel.instance.GetMyUserData();
		    if(userData != null) {
			    // A zero hand count is replaced by 1 so the divisions below cannot divide by zero;
			    // the derived rates then come out as 0.
			    int handCount = userData.totalHandCount == 0 ? 1 : userData.totalHandCount;              //手牌数
			    
			    float vpipPercent = (float)userData.vpip / handCount;        //进池数百分比
			    // E.g. 12 three-bets over 80 hands gives 0.15 * 100 = 15.
			    int threeBetPercent = Mathf.RoundToInt((float)userData.threeBetCount /(float)handCount * 100);
			    SetFillAmount(tbetlvText, tbetlvImage, tbetlvPercentRT, threeBetPercent);
			    
			    // These five fields are passed straight in as target values, which SetFillAmount
			    // treats as percentages; without infoExt those bars keep their previous state.
			    if(userData.infoExt != null && userData.infoExt.stProfessionalStatistics != null) {
				    SetFillAmount(rujulvText, rujulvImage, rujulvPercentRT,userData.infoExt.stProfessionalStatistics.vpip);
				    SetFillAmount(shenglvText, shenglvImage, shenglvPercentRT,userData.infoExt.stProfessionalStatistics.win);
				    SetFillAmount(jiazhulvText, jiazhulvImage, jiazhulvPercentRT, userData.infoExt.stProfessionalStatistics.pfr);
				    SetFillAmount(cbetlvText, cbetlvImage, cbetlvPercentRT, userData.infoExt.stProfessionalStatistics.cb);
				    SetFillAmount(tanpailvText, tanpailvImage, tanpailvPercentRT, userData.infoExt.stProfessionalStatistics.wtsd);

			    }

			    // The best hand is shown only when exactly five card values exist; otherwise the
			    // placeholder text appears and all five cards are hidden.
			    bool hasCardType = userData.mBestCard != null && userData.mBestCard.Count == 5;
			    noCardTypeText.gameObject.SetActive(!hasCardType);
			    cardTypeText.gameObject.SetActive(hasCardType);
			    for(int i = 0; i < maxCardTypes.Length; i++) {
				    maxCardTypes[i].gameObject.SetActive(hasCardType);
				    if(hasCardType) {
					    maxCardTypes[i].SetCard((short)userData.mBestCard[i], 1);
				    }
			    }

		    }
	    }

        /// <summary>
        /// Tweens from 0 to count over one second with an exponential ease. Each step writes the
        /// value rounded to a whole number into the text and sets the fill to value/100, e.g. 45
        /// gives 0.45. It also moves the percent node to the text's x plus half its preferred width
        /// plus 12, so the sign follows the number as it widens.
        /// </summary>
        private void SetFillAmount(Text text, Image image ,RectTransform percentRT, int count)
	    {
		    iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", (float)count, "time", 1f, "onupdate", TKCallback.CreateAction((TKCallback.FunObject)delegate (System.Object x)
		    {
			    text.text = ((float)x).ToString("F0");
			    image.fillAmount = (float)x / 100;
			    var rectT = text.GetComponent<RectTransform>();
			    percentRT.localPosition = new Vector3(rectT.localPosition.x + (text.preferredWidth/2) + 12, percentRT.localPosition.y,0);
		    }), "easetype", iTween.EaseType.easeInOutExpo));
	    }
    }
}
