/*
 * Grid row for one head-to-head opponent record: it shows the avatar, nickname, game count, win
 * and loss counts and profit. Profit is colored red only when above zero, and green for zero or a
 * loss.
 */
using IxlaRio;
using MiniGameClientProto;
namespace TelroNor {
	public class OpponentItem : ItemRender {
		public HeadIcon headIcon;
		public UnityEngine.UI.Text nameText;
		public UnityEngine.UI.Text countText;
		public UnityEngine.UI.Text winText;
		public UnityEngine.UI.Text loseText;
		public UnityEngine.UI.Text profitText;
		
		/// <summary>
		/// Null when the row's data is not a TCareerRecord, in which case UpdateView leaves the row
		/// unchanged.
		/// </summary>
		public TCareerRecord careerRecord
		{
			get { return data as TCareerRecord; }
		}

		protected override void UpdateView() {
			base.UpdateView();
			if(careerRecord != null) {
				headIcon.UpdateHeadUrl(careerRecord.strHeadPic);
				UIUtils.SetCutText(nameText, careerRecord.strNickName, careerRecord.lUin.ToString(), 100);
				countText.text = TKNumberFormat.FormatMoney(careerRecord.iGameCount);    // 局数
				profitText.text = TKNumberFormat.FormatMoney(careerRecord.lProfit);      //收益
				if(careerRecord.lProfit > 0) {
					profitText.color = TelroNorConst.RED_COLOR;
				}
				else {
					profitText.color = TelroNorConst.GREEN_COLOR;
				}
				winText.text = TKNumberFormat.FormatMoney(careerRecord.iWinCount);      //胜利局数
				loseText.text = TKNumberFormat.FormatMoney(careerRecord.iLoseCount);     //失败局数
			}
		}
		
		
	}
}
