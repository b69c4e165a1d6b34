/*
 * Renders one group table post: the creator's head and name, the game name, the blinds and the
 * game duration. Clicking the row requests a seat at that table using the group currently shown in
 * GroupModel and the post's table password, then shows a waiting dialog. Redrawing happens in
 * LateUpdate once the row is flagged and has data.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
namespace TelroNor
{

	public class GroupMessageBoardItem : ItemRender
	{
		public HeadIcon createrIcon;

		public Text createrText;

		public Text boardNameText;

		public Text blindText;

		public Text timeText;

		public Button clickButton;





		public ClientGroupMessage boardInfo {
			get {
				return data as ClientGroupMessage;
			} 
		}

		protected override void InitUI ()
		{
			base.InitUI ();

			clickButton.onClick.AddListener (delegate() {
				Hashtable obj=new Hashtable();
				obj.Add("sitmode", (short)121);
				// The group id comes from GroupModel's currently shown group, not from the post.
				obj.Add("groupId", GroupModel.Instance.currShowGroupId);
				obj.Add("pwd", boardInfo.sTablePassword);
				TableModel.instance.RequestSitDown(obj,true);
				// The waiting dialog is registered under "createRoomInfoPanelId" so it can be
				// found by that id later.
				InfoPanel.ShowInfoPanel(LGame.INFO_JOIN_ROOM_WAIT,0,10,true,null,"createRoomInfoPanelId");
			});
		}


		protected override void UpdateView ()
		{
			base.UpdateView ();
			if (boardInfo != null) {

				// Shows the blinds as "small/big" using the money formatter.
				blindText.text = IxlaRio.TKNumberFormat.FormatMoney(boardInfo.iSmallBlind,false,false) + "/" + IxlaRio.TKNumberFormat.FormatMoney(boardInfo.iBigBlind,false,false);
				boardNameText.text = boardInfo.sGameName;


				// Emoji are removed from the creator's nickname before it is cut to fit.
				IxlaRio.UIUtils.SetCutText(createrText,IxlaRio.UIUtils.RemoveEmoji(boardInfo.strOpenGameNickName),"",280);

				createrIcon.UpdateHeadUrl(boardInfo.strFaceUrl);

				// Converts minutes to hours without rounding: 90 shows "1.5 h" and 120 shows "2
				// h".
				float hour = boardInfo.iGameDurationTime / 60f;
				timeText.text = hour + " h";
			}
		}

		protected override void LateUpdate ()
		{
			// Does not call the base LateUpdate; it redraws once when flagged and only when post
			// data is present.
			if (isWaitToUpdate && boardInfo != null) {
				isWaitToUpdate = false;
				UpdateView ();
				isWaitToUpdate = false;
			}
		}

		protected override void Update ()
		{
			base.Update ();
		}

		private void UpdateTime(){
			if(boardInfo != null) {
				var now = IxlaRio.TKUtils.NowDate();
				if(boardInfo.bGameOpen){
					var nowStamp = IxlaRio.TKUtils.GetTimestamp(now)/1000;
					var interval = nowStamp - boardInfo.iGameStartTime;
					if(interval >= boardInfo.iGameDurationTime * 60){
						timeText.text = "牌局已结束";
						clickButton.interactable = false;
					}else{
						var costTime = boardInfo.iGameDurationTime * 60 - interval;
						clickButton.interactable = true;
						TimeSpan ts = new TimeSpan (costTime * 10000*1000);
						timeText.text = (ts.Hours < 10 ? "0" + ts.Hours : ts.Hours + "")+":"+ (ts.Minutes < 10 ? "0" + ts.Minutes : ts.Minutes + "" )+":"+ (ts.Seconds < 10 ? "0" + ts.Seconds : ts.Seconds.ToString());
					}
				}else{
					clickButton.interactable = true;
					var costTime = boardInfo.iGameDurationTime * 60;
					clickButton.interactable = true;
					TimeSpan ts = new TimeSpan (costTime * 10000000);
					timeText.text = (ts.Hours < 10 ? "0" + ts.Hours : ts.Hours + "")+":"+ (ts.Minutes < 10 ? "0" + ts.Minutes : ts.Minutes + "" )+":"+ (ts.Seconds < 10 ? "0" + ts.Seconds : ts.Seconds.ToString());
				}
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
		}
	}

}
