/*
 * Detail view for one finished game. Show stores the board and redraws, and UpdateView fills the
 * summary texts and a grid of players sorted by result. When OnCareerRecordHistory fires, the
 * panel swaps in the board with the same bill id from the local user's career data. QuitComplete
 * drops the board, leaving the view unfilled until Show is called again. Sharing uses the same
 * end-of-frame screenshot path as the other career panels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using MiniGameClientProto;

namespace TelroNor {
    public class RecordDetailPanel : MainNextPanel {
		public HeadIcon headIcon;
		public Button shareBtn;
	    public Text totalHandCount;          //总手数
	    public Text totalWater;          //总抽水
	    public Text maxPot;          //最大池
	    public Text totalBuyIn;          //总买入
	    public Text createTimeText;         //创建时间
	    public Text blindText;         //盲注
	    public Text groupTimeText;         //牌局时长
	    public Text groupNameText;         //牌局名称
	    public Text groupFundText;          //组局基金
	    public BaseGrid detailGrid;
	    public GameObject hostMarkGO;
	    public GameObject detailItemPerfab;

	    /// <summary>
	    /// Null until Show is called; view updates and history refreshes skip their work while it
	    /// is null.
	    /// </summary>
	    private TBoardInfo m_board;

	    protected override void InitUI() {
		    base.InitUI();
		    shareBtn.gameObject.SetActive(!LoginModel.instance.isAppleReview());
		    shareBtn.onClick.AddListener(() => {
			    StartCoroutine(ShareRecord());
		    });
	    }
	    
	    private IEnumerator ShareRecord() {
		    yield return new WaitForEndOfFrame();
		    if (TKUtils.IsMobilePlatform()) {
			    var bytes = TKUtils.GetScreenShotBytes();
			    if (LoginModel.instance.IsWxLogin()) {
				    TKLog.Debug("shared image to weixin");
				    TelroNorMsdk.instance.WGSendToWeixinWithPhoto_Session(bytes, bytes.Length);
			    }
			    else if (LoginModel.instance.IsQQLogin()) {
				    TKLog.Debug("shared image to qq");
				    var fileName = DataPathManager.instance.GetRoot()+"/ScreenShot.png";
				    File.WriteAllBytes(fileName, bytes);
				    TelroNorMsdk.instance.WGSendToQQWithPhoto_Session(bytes, bytes.Length, fileName);
			    }
		    }
	    }
	    
	    public void Show(TBoardInfo boardInfo) {
		    m_board = boardInfo;
		    InvalidView();
	    }

	    protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic) {
		    base.InitEvent(dic);
		    dic.Add(ModelEvent.OnCareerRecordHistory, OnCareerRecordHistory);
	    }

	    protected void OnCareerRecordHistory(object param1, object param2) {
		    if(m_board != null) {
			    CareerDataProxy careerDataProxy = CareerModel.instance.GetCareerData(LoginModel.instance.uin, true);
			    for (int i = 0; i < careerDataProxy.vecHistoryBill.Count; i++){
				    // Boards are matched by strBillId; every match replaces m_board and redraws.
				    if(careerDataProxy.vecHistoryBill[i].strBillId.Equals(m_board.strBillId)) {
					    
					    m_board = careerDataProxy.vecHistoryBill[i];
					    InvalidView();
				    }
			    }
		    }
	    }

	    protected override void UpdateView() {
		    base.UpdateView();
		    if(m_board != null) {
			    for(int i = 0; i < m_board.vecBillInfo.Count; i++)
			    {
				    // The first entry whose uin equals the logged-in uin supplies the header
				    // avatar; if none matches, the avatar is left as it was.
				    if (m_board.vecBillInfo[i].lUin == (long)LoginModel.instance.uin)
				    {
					    headIcon.UpdateHeadUrl(m_board.vecBillInfo[i].strfaceUrl);
					    break;
				    }
			    }

			    totalHandCount.text = m_board.iNumOfRound + "";
			    groupFundText.text = "组局基金：" + TKNumberFormat.FormatMoney(m_board.lGroupFund);
			    totalWater.text = TKNumberFormat.FormatMoney(m_board.lTotalWater);
			    maxPot.text = TKNumberFormat.FormatMoney(m_board.lCurMaxPot);
			    totalBuyIn.text = TKNumberFormat.FormatMoney(m_board.iTotalBuyin);
			    //以盲注的方式显示
			    blindText.text = "盲注 " + TKNumberFormat.FormatMoney(m_board.iSmallBlind) + "/" + TKNumberFormat.FormatMoney(m_board.iBigBlind);
			    // lOpenGameTime is multiplied by 1000 before TKUtils.NewDate. A date in the
			    // current year shows month, day and time; an older one shows the full date without
			    // time.
			    DateTime dateTime = TKUtils.NewDate(m_board.lOpenGameTime * 1000);
			    DateTime curDateTime = DateTime.Now;
			    if(dateTime.Year != curDateTime.Year) {
				    createTimeText.text = dateTime.ToString("yyyy-MM-dd");
			    }
			    else {
				    createTimeText.text = dateTime.ToString("MM/dd HH:mm");
			    }

			    // A duration of exactly 30 is shown in minutes; any other value is divided by 60
			    // and shown in hours, e.g. 90 gives "1.5 小时".
			    if(m_board.iGameDuration == 30) {
				    groupTimeText.text = "30 分钟";
			    }
			    else {
				    groupTimeText.text = (float)m_board.iGameDuration / 60.0 + " 小时";
			    }

			    groupNameText.text = m_board.strGameName;

			    // A copy is sorted so m_board.vecBillInfo keeps its order. The comparer puts the
			    // larger roundCoinHistory first, which RecordDetailItem's rank badges and MVP mark
			    // depend on.
			    List<TPlayerRoundInfo> tempArr = new List<TPlayerRoundInfo>();
			    tempArr.AddRange(m_board.vecBillInfo);
			    tempArr.Sort(delegate(TPlayerRoundInfo a, TPlayerRoundInfo b) {
				    if(a.roundCoinHistory < b.roundCoinHistory) {
					    return 1;
				    }
				    if(a.roundCoinHistory == b.roundCoinHistory) {
					    return 0;
				    }
				    return -1;
			    });
			    detailGrid.source = tempArr.ToArray();
		    }
	    }

		public override void QuitComplete() {
			base.QuitComplete();
			m_board = null;
		}
	    
	    
    }
}
