/*
 * Fills the all-in statistics block from the local user's allinData: the total count, the
 * formatted profit, and the win and loss counts. It picks one color for the profit text and both
 * backgrounds from the profit's sign. Win and loss ratios appear on two sliders and as
 * whole-number percentages. Nothing is shown or changed when the user data or its allinData is
 * missing.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace TelroNor {
    public class CareerAllinPanel : BaseUI {
        public Image winBg;
        public Image winBg2;
        public Text allinCountText;
        public Text winMoneyText;

	    public Text winCountText;
	    public Text loseCountText;

	    public Slider winSlider;
        public Slider loseSlider;

	    public Text winPercentText;
        public Text losePercentText;

	    protected override void UpdateView() {
		    base.UpdateView();
		    UserData userData = UserModel.instance.GetMyUserData();
		    if(userData != null && userData.allinData != null) {
			    allinCountText.text = userData.allinData.iAllinCount + "";
			    winMoneyText.text = TKNumberFormat.FormatMoney(userData.allinData.iAllinProfit);
			    winCountText.text = userData.allinData.iAllinWin + "";
			    loseCountText.text = userData.allinData.iAllinLost + "";
			    // A zero profit gets the same color as a gain; only a negative profit switches to
			    // the second color.
			    if(userData.allinData.iAllinProfit >= 0) {
				    winMoneyText.color = new Color(200 / 255f, 56/ 255f, 0);
                    winBg.color = new Color(200 / 255f, 56 / 255f, 0);
                    winBg2.color = new Color(200 / 255f, 56 / 255f, 0);
                }
                else {
				    winMoneyText.color = new Color(12/ 255f, 162/ 255f, 86/ 255f);
                    winBg.color = new Color(12 / 255f, 162 / 255f, 86 / 255f);
                    winBg2.color = new Color(12 / 255f, 162 / 255f, 86 / 255f);
                }
			    // With no all-ins both ratios would divide by zero, so the sliders and labels are
			    // reset to 0 instead.
			    if(userData.allinData.iAllinCount == 0) {
				    winSlider.value = 0;
				    loseSlider.value = 0;
				    winPercentText.text = "0%";
				    losePercentText.text = "0%";
			    }
			    else {
				    // Each ratio is taken against the total count on its own, e.g. 7 wins out of
				    // 10 all-ins gives 0.7 and the label "70%".
				    winSlider.value = (float)userData.allinData.iAllinWin / userData.allinData.iAllinCount;
				    loseSlider.value = (float)userData.allinData.iAllinLost / userData.allinData.iAllinCount;
				    winPercentText.text = (winSlider.value * 100).ToString("F0") + "%";
				    losePercentText.text = (loseSlider.value * 100).ToString("F0") + "%";
			    }
		    }


	    }

    }
}
