/*
 * Row in a game's result list showing the avatar, name, buy-in, signed result and a rank badge
 * taken from the row index. The first row also gets an MVP mark. Ranks rely on list order, which
 * RecordDetailPanel sorts from the highest result down.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using MiniGameClientProto;

namespace TelroNor {
    public class RecordDetailItem : ItemRender {
	    public HeadIcon head;
	    public Text groupNameText;        //用户名
	    public Text totalBuyInText;        //总买入
	    public Text evText;          //金额
	    public Text indexText;
	    public Image indexImage;
	    public GameObject mvpMark;

	    protected override void UpdateView() {
		    base.UpdateView();
		    TPlayerRoundInfo roundInfo = data as TPlayerRoundInfo;
		    if(roundInfo != null) {
			    head.UpdateHeadUrl(roundInfo.strfaceUrl);
				UIUtils.SetCutText(groupNameText, roundInfo.gameNickName, roundInfo.lUin.ToString(), 150);
                totalBuyInText.text = "买入 " + TKNumberFormat.FormatMoney(roundInfo.buyinChips);
			    // Gains get a "+" and red, losses a "-" with the absolute value and green, and
			    // zero shows a gray "0".
			    if(roundInfo.roundCoinHistory > 0) {
				    evText.text = "+" + TKNumberFormat.FormatMoney(roundInfo.roundCoinHistory);
				    evText.color = TelroNorConst.RED_COLOR;
			    }
			    else if(roundInfo.roundCoinHistory < 0) {
				    evText.text = "-" + TKNumberFormat.FormatMoney(Mathf.Abs(roundInfo.roundCoinHistory));
				    evText.color = TelroNorConst.GREEN_COLOR;
			    }
			    else {
				    evText.text = "0";
				    evText.color = Color.gray;
			    }

			    // The index is zero-based, so the label shows index + 1; the first three rows get
			    // their own badge colors and all later rows share a fourth.
			    indexText.text = (index + 1).ToString();
                if(index == 0) {
				    indexImage.color = new Color(251 / 255f, 195 / 255f, 1 / 255f);
			    }
			    else if(index == 1) {
				    indexImage.color = new Color(228 / 255f, 76 / 255f, 41 / 255f);
			    }
			    else if(index == 2) {
				    indexImage.color = new Color(74 / 255f, 129 / 255f, 240 / 255f);
			    }else {
				    indexImage.color = new Color(39 / 255f, 170 / 255f, 155 / 255f);
			    }

				mvpMark.SetActive(index == 0);
		    }
	    }
    }
}
