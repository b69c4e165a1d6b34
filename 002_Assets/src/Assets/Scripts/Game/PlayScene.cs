/*
 * Drives the poker table scene: it turns model events from TableModel, delivered through
 * EventDispatcherManager to OnFireEvent, into seat, chip, card and sound animations, and it sends
 * the local player's button actions back as TableModel requests. Server seat ids are rotated into
 * view slots so that the local player, once seated, always sits in slot 0 of players. Many
 * handlers call TableModel.LockMSGID for a duration and Unlock from an animation callback, so
 * later queued events wait until the current animation has run. Start attaches the listeners and
 * builds the view; OnDestroy and the exit paths detach them. At hand end the flow is: sweep bets
 * into the pot, reveal cards, deal any board still hidden after an early all-in, pay the pots,
 * then reset the table and request the next game.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
	public class PlayScene : MonoBehaviour,IEventListener
	{
		/// <summary>
		/// Prefab names under Resources "PlayPanel/", loaded and stretched over the scene by
		/// ShowBoxInPlayScene.
		/// </summary>
		public const string ROUND_INFO_PANEL = "RoundInfoPanel";
		public const string CHAT_PANEL = "ChatPanel";
		public const string FACE_PANEL = "FacePanel2";
		public const string SELF_INFO_PANEL = "SelfInfoPanel";
		public const string OTHER_INFO_PANEL = "OtherInfoPanel";
		public const string SHOP_PANEL = "ShopPanel";
		public const string CARD_TYPE_PANEL = "CardTypePanel";
		public const string ACTION_PANEL = "ActionPanel";
		public const string BOARD_REVIEW_PANEL = "BoardReviewPanel";
		
		/// <summary>
		/// Seat views indexed by view id; Start writes each index into viewId and
		/// pokerCardGroup.viewId, and the seat/view mapping helpers index into this array, so its
		/// length is the number of seats the rotation wraps around.
		/// </summary>
		public Player[] players;
		public GameObject dealCardPosition;
		public GameObject foldCardPosition;
		
		public GameObject dealerButton;
		public GameObject selfWinnerPrefab;
		public GameObject winTextPrefab;
		
		public GameObject chipHeapPrefab;
		public TableChipContainer tableChipPotContainer;
		
		public Button openBtn;
		
		public PlayActionBar playActionBar;
		
		string roomInfo;
		public Text[] roomInfoText;
		public PublicCardView publicCardsView;
		
		public GameObject soundplayprefab;
		
		public Button shopBtn;
		public Button reviewBtn;
		public Button roundInfoBtn;
	
		
		/// <summary>
		/// Set in Start and cleared in OnDestroy, so it is null before the scene starts and after
		/// it is destroyed.
		/// </summary>
		public static PlayScene instance =null;
		
		public Button[] actionButtonsInPanel;
		public Text tablePotText;
		
		public Button[] sitDownBtns;
		
		public Button startButton;
		public WaitForStartText waitText;
		
		public Button faceButton;
		public Button chatBtn;
		
		public SpeakerInView speakerInView;
		public Button shareButton;
		public PlayReplay playReplay;
		
		private MiniGameClientProto.TMsgBoardData clientBoardData;
		/// <summary>
		/// Counts hands in a row that end with the local player looking on and holding less than
		/// the big blind; it is reset by a successful sit-down, a successful chip exchange, or any
		/// hand that breaks the streak.
		/// </summary>
		private int lookOnCount = 0;
		public Text mTime;
		public Button mThinkButton;
		
		public Text mThinktimeText;
		public GameObject mThinkTimeDiamon;
		public GameObject mLeftEye;
		public GameObject mRightEye;
		public Button mShowLeftBtn;
		public Button mShowRightBtn;
		
		public GameObject buttonLayer;
		
		/// <summary>
		/// Set only when the sit-down request comes from this scene's buttons; OnTableSitDown reads
		/// it to decide whether to play the entry sound, then clears it whatever the result.
		/// </summary>
		public bool mPlayViewToSitdown = false;
		
		Text mShowTimeText;
		public RectTransform progressBatteryBar;
		public Image shareImage;
		/// <summary>
		/// Last non-negative local seat id seen by the mapping helpers; while the local player is
		/// standing (seat -1) the rotation keeps using it, so the seats do not jump to a new layout
		/// after standing up.
		/// </summary>
		private int mLastMySeatId = 0;
		/// <summary>
		/// Guards the Escape dialog so repeated key presses open only one confirmation at a time;
		/// the dialog callback clears it.
		/// </summary>
		private bool bShowExitDlg = false;
		/// <summary>
		/// Millisecond timestamp of the last battery read; starting at 0 makes the first Update
		/// read the battery at once.
		/// </summary>
		private long startCheckTime = 0;
		/// <summary>
		/// Timer id of the delayed GameOver for reason 1100; 0 means none is pending.
		/// onGameFinishDone cancels it and runs GameOver itself.
		/// </summary>
		private long mPlayerKickTimer = 0;
		/// <summary>
		/// Set by GameOver so OnApplicationPause stops recording pauses or resyncing once the
		/// player is on the way out.
		/// </summary>
		private bool bKicked  = false;
		
		int startCount = 0;
		/// <summary>
		/// Timeout folds in a row; manual bet, call and check reset it, and PlayerFold stands the
		/// player up when it reaches 2.
		/// </summary>
		int timeOutCount = 0;
		
		/// <summary>
		/// True after a pre-operation request was sent; OnApplicationPause uses it on resume to
		/// send a cancel.
		/// </summary>
		bool m_hasSendPreOperationRequest = false;
		
		/// <summary>
		/// Pause bookkeeping: pauseTime is a millisecond timestamp, and the round ids captured on
		/// pause are compared in OnViewInfo to tell whether the snapshot after resume still belongs
		/// to the same hand; pauseRoundID 0 means no pause is pending.
		/// </summary>
		long pauseTime = 0;
		long pauseRoundID = 0;
		EActioningRound pauseActionRoundID = EActioningRound.ANTE_ROUND;
		
		public PlayScene ()
		{
		}
		
		/// <summary>
		/// Each active seat animates a 10-unit ante into the pot container. Only the callback for
		/// the first active view id refreshes the pot and seats and runs fCallback, so the
		/// follow-up happens once rather than once per seat. With no active seat nothing animates
		/// and fCallback is not called.
		/// </summary>
		public void AddAnte(TKCallback.FunVoid fCallback = null)
		{
			int firstViewId = -1;
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					if (firstViewId == -1)
					{
						firstViewId = players[i].viewId;
					}
					// firstViewId is assigned before the first AddAnte call, so the comparison
					// holds even if a callback runs right away; the closure carries each seat's
					// own viewId.
					players[i].AddAnte(tableChipPotContainer.transform, 10, TKCallback.CreateClosures(players[i].viewId, (int viewId)=>{
						if (viewId == firstViewId)
						{
							UpdateTableTotalChip();
							UpdatePlayerViews();
							if (fCallback != null)
							{
								fCallback();
							}
						}
					}));
				}
			}
		}
		
		// 更新大盲注的位置
		public void UpdateDealerPosition()
		{
			// The button is reparented under the dealer seat's anchor and then tweened to local
			// zero, so it slides from its old place to the new seat over one second; an index
			// outside the array leaves it shown where it was.
			dealerButton.gameObject.SetActive(true);
			int idx = SeatIdToViewId(TableModel.instance.dealerPosition);
			if ((idx >= 0 && idx < players.Length)) {
				dealerButton.transform.SetParent(players[idx].dealerPosition.transform);
				iTween.MoveTo(dealerButton,iTween.Hash("position", Vector3.zero, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeOutCubic));
			}
		}
		
		public void UpdateTableTotalChip()
		{
			tableChipPotContainer.UpdateTotalTableChip();
			// The label shows the model's total, formatted, while the container redraws its own
			// chip heaps.
			tablePotText.text = TKNumberFormat.FormatMoney(TableModel.instance.tableTotalChip);
		}
		
		/// <summary>
		/// For each view slot the mapped seat's data either updates the seat view or, when the seat
		/// is empty, makes it leave. Sit-down buttons show only when the local player has no seat
		/// and the slot is empty, so a seated player never sees them.
		/// </summary>
		public void UpdatePlayerViews()
		{
			for (int i = 0; i < players.Length; i++)
			{
				PlayerData playerData = TableModel.instance.GetPlayerDataBySeatId(ViewIdToSeatId(i));
				if (playerData == null)
				{
					players[i].Leave();
				} else {
					players[i].UpdateView(playerData);
				}
				
				if (TableModel.instance.mySeatId == -1 && playerData == null)
				{
					sitDownBtns[i].gameObject.SetActive(true);
				} else {
					sitDownBtns[i].gameObject.SetActive(false);
				}
			}
		}
		
		/// <summary>
		/// Label first: "free" while free uses remain (iCountForFreeDiamond &gt; 0), otherwise the
		/// diamond cost. The button is then faded through its CanvasGroup alpha, from the current
		/// alpha to 1 or 0 over 0.3 s, after stopping any running tween so quick repeated calls do
		/// not fight; any exception from the tween is caught and ignored.
		/// </summary>
		void updateThinkButton()
		{
			int mSeatID = TableModel.instance.mySeatId;
			if (TableModel.instance.gameConfig.iCountForFreeDiamond > 0)
			{
				mThinktimeText.text = "免费";
				mThinkTimeDiamon.gameObject.SetActive(false);
			}
			else
			{
				mThinktimeText.text = TableModel.instance.gameConfig.iDelayTimeCost.ToString();
				mThinkTimeDiamon.SetActive(true);
			}	
			
			// Visible only while the local player is seated and is the thinker, outside replay,
			// during a started game, and with extension uses left in mThinkTimeRoundCount.
			bool showThinkButton = 
				mSeatID == TableModel.instance.thinkerSeatId
				&& mSeatID != -1
				&& !ReplayManager.Instance.IsPlayReplay
				&& TableModel.instance.bGameStart
				&& TableModel.instance.mThinkTimeRoundCount > 0;
			CanvasGroup tCanvasGroup = mThinkButton.GetComponent<CanvasGroup>();
			try {
				iTween.Stop(mThinkButton.gameObject);
				iTween.ValueTo(mThinkButton.gameObject, iTween.Hash(
					"from", tCanvasGroup.alpha,
					"to", showThinkButton ?1.0f :0.0f,
					"time", 0.3f,
					"easetype", iTween.EaseType.linear,
					"onupdate", TKCallback.CreateAction((object x)=>{
						try {tCanvasGroup.alpha = (float)(x);}catch (Exception){}
					})));
				
			} catch (System.Exception) {
			}
		}
		
		/// <summary>
		/// actionDuration 0 means "use the model's default". The thinker's slot starts a countdown
		/// and every other slot stops its own. bExtentThinking true skips reshowing and refreshing
		/// the action bar, for an extension of a turn already in progress.
		/// </summary>
		public void UpdateThinkerView(int actionDuration = 0,bool bExtentThinking = false)
		{
			if (actionDuration == 0)
				actionDuration = TableModel.instance.actionDuration;
			int mSeatID = TableModel.instance.mySeatId;
			updateThinkButton();
			
			for (int i = 0; i < players.Length; i++)
			{
				PlayerData playerData = TableModel.instance.GetPlayerDataBySeatId(ViewIdToSeatId(i));
				if (playerData != null && playerData.seatId == TableModel.instance.thinkerSeatId)
				{
					if (mSeatID == playerData.seatId)
					{
						PlaySound("on_turn");
					}
					float fDuration = (float)actionDuration;
					
					// When the local player's countdown runs out outside replay, the code acts for
					// them: check when nothing is owed, otherwise fold. Both pass isTimeOut true,
					// and the timeout fold counts toward the two-timeout stand-up in PlayerFold.
					players[i].StartCountDown(fDuration, TKCallback.CreateClosures(playerData.seatId, (int seatId)=>{
						// playerView思考时间完了
						if (seatId == mSeatID && !ReplayManager.Instance.IsPlayReplay)
						{
							if (TableModel.instance.GetMyCallAmount() == 0)
							{
								PlayerCheck(true);
							} else {
								PlayerFold(true);
							}
						}
					}));
					
				} else {
					players[i].StopCountDown();
				}
			}
			// The action bar is shown again on each thinker change during a game, so the bar's own
			// UpdateView decides which actions fit the local player's state.
			if(TableModel.instance.bGameStart&& ! bExtentThinking)
			{
				playActionBar.gameObject.SetActive(true);
				playActionBar.UpdateView();
			}
		}
		
		/// <summary>
		/// Wires every scene button once from Start; the listeners are added and never removed
		/// here, so a second call would make each click fire twice.
		/// </summary>
		void InitButtonEvent()
		{
			startButton.onClick.AddListener(OnStartButtonClick);
			for (int i = 0; i < sitDownBtns.Length; i++)
			{
				// A fresh local per loop pass gives each delegate its own view id, where capturing
				// i would give them all the final value; OnSitDownButtonClick parses it back to an
				// int.
				string viewId = i.ToString();
				sitDownBtns[i].onClick.AddListener(delegate(){ OnSitDownButtonClick(viewId); });
			}
			
			openBtn.onClick.AddListener(delegate(){
				ShowBoxInPlayScene(ACTION_PANEL);
			});
			
			roundInfoBtn.onClick.AddListener(delegate(){
				ShowBoxInPlayScene(ROUND_INFO_PANEL);
			});
			
			shopBtn.onClick.AddListener(delegate(){
				// A nonzero buyedChip means chips were already bought and are waiting for the next
				// hand, so the shop stays closed and a notice is shown instead.
				if(TableModel.instance.GetMyPlayerData()!=null
				&&TableModel.instance.GetMyPlayerData().buyedChip!=0)
				{
					InfoPanel.ShowInfoPanel("您已经补充了筹码，将在下局添加进桌上筹码中",1);
				}
				else
				{
					ShowBoxInPlayScene(SHOP_PANEL);
				}
			});
			
			reviewBtn.onClick.AddListener(delegate(){
				ShowBoxInPlayScene(BOARD_REVIEW_PANEL);
			});
			
			faceButton.onClick.AddListener(delegate(){
				ShowBoxInPlayScene(FACE_PANEL);
			});
			
			shareButton.onClick.AddListener(delegate(){
				// Sharing runs only on mobile. The host's name is looked up among seated players
				// first, then in the viewer list; without it nothing is shared.
				if (TKUtils.IsMobilePlatform()) {
					PlayerData data = TableModel.instance.GetPlayerDataByUin(TableModel.instance.hostUin);
					if(data == null)
					{
						data = TableModel.instance.GetPlayerDataInViewListByUin(TableModel.instance.hostUin);
					}
					if(data == null)
					{
						InfoPanel.ShowInfoPanel("游戏中未存储您的数据，分享不出去啦~！",1);
						return;
					}
					
					//uin,msgToken,zoneId,tableId,roomId,roomPwd,gameType,groupId
					string content = LoginModel.instance.uin+"-0-"+TableModel.instance.zoneId + "-" + TableModel.instance.tableId + "-"+ TableModel.instance.roomId  + "-"+ TableModel.instance.roomPwd + "-0-" + TableModel.instance.groupId;
					string des = string.Empty;
					// Both branches build the same description. With bIsNotDisplayPassword the
					// title names the group, so the room password is left out of the share;
					// otherwise the title carries the password.
					if (TableModel.instance.bIsNotDisplayPassword)
					{
						des = "\""+data.name+"\"新建了一个 \""+ TableModel.instance.roomName  +"\" 的"+ TableModel.instance.littleBlindBet + "/" + TableModel.instance.bigBlindBet  +"德州扑克牌局!";
						TelroNorMsdk.instance.ShareWeixinQQSceneSession(content, "群" + TableModel.instance.groupId + "新建了一个牌局", des);
					} else {
						des = "\""+data.name+"\"新建了一个 \""+ TableModel.instance.roomName  +"\" 的"+ TableModel.instance.littleBlindBet + "/" + TableModel.instance.bigBlindBet  +"德州扑克牌局!";
						TelroNorMsdk.instance.ShareWeixinQQSceneSession(content, "房间密码：" + TableModel.instance.roomPwd , des);
					}
				}				
			});
			
			chatBtn.onClick.AddListener(delegate(){
				ShowBoxInPlayScene(CHAT_PANEL);
			});
			
			// The local counter is spent before the request is sent; the longer countdown itself
			// is shown only when the ActionExtentThinking reply arrives in onNotifyExtentThinking.
			mThinkButton.onClick.AddListener(delegate(){
				if (TableModel.instance.mThinkTimeRoundCount > 0
					&& TableModel.instance.mySeatId == TableModel.instance.thinkerSeatId)
				{
					TableModel.instance.mThinkTimeRoundCount--;
					TableModel.instance.requestExtenThinkingTime();
				}
			});
			
			// Index 1 is the left hole card, 2 the right. After a hand (game not started) a click
			// reveals the card at once and hides the button. During a hand it only toggles the eye
			// marker; OnGameFinish later sends the reveal for every marked eye.
			mShowLeftBtn.onClick.AddListener(delegate(){
				if (!TableModel.instance.bGameStart)
				{
					mLeftEye.gameObject.SetActive(true);
					mShowLeftBtn.gameObject.SetActive(false);
					showPrivateCard(1);
				}
				else
				{
					mLeftEye.gameObject.SetActive(!mLeftEye.gameObject.activeSelf);
				}
			});
			
			mShowRightBtn.onClick.AddListener(delegate(){
				if (!TableModel.instance.bGameStart)
				{
					mRightEye.gameObject.SetActive(true);
					mShowRightBtn.gameObject.SetActive(false);
					showPrivateCard(2);
				}
				else
				{
					mRightEye.gameObject.SetActive(!mRightEye.gameObject.activeSelf);
				}
			});
		}
		
		public void showPrivateCard(int index)
		{
			TableModel.instance.RequestShowPrivateCards(index);
		}
		
		/// <summary>
		/// Loads the prefab "PlayPanel/"+boxName, parents it without keeping world position, zeroes
		/// the rect offsets so it fills the scene, and fades it in. The prefab must carry a
		/// BaseBoxInPlayScene component. The panel is returned so a caller can set it up further,
		/// as the chat case in OnFireEvent does.
		/// </summary>
		public GameObject ShowBoxInPlayScene(string boxName)
		{
			UnityEngine.Object o = Resources.Load("PlayPanel/"+boxName);
			GameObject panel = (GameObject)GameObject.Instantiate(o, Vector3.zero, Quaternion.identity);
			panel.transform.SetParent(this.gameObject.transform,false);
			panel.transform.localScale = Vector3.one;
			panel.transform.localEulerAngles = Vector3.zero;
			RectTransform rTransform = panel.transform as RectTransform;
			rTransform.offsetMin = new Vector3(0,0,0);
			rTransform.offsetMax = new Vector3(0,0,0);
			panel.GetComponent<BaseBoxInPlayScene>().FadeIn();
			return panel;
		}
		
		/// <summary>
		/// Same placement as ShowBoxInPlayScene, but the scale is set to zero before
		/// ExchangePromptPanel.Show gets the result type and the two prompt lines, and nothing is
		/// returned.
		/// </summary>
		public void ShowExchangeBox(int successType,string prompt1,string prompt2)
		{
			UnityEngine.Object o = Resources.Load("PlayPanel/ExchangePromptPanel");
			GameObject panel = (GameObject)GameObject.Instantiate(o, Vector3.zero, Quaternion.identity);
			panel.transform.SetParent(this.gameObject.transform,false);
			panel.transform.localScale = Vector3.zero;
			panel.transform.localEulerAngles = Vector3.zero;
			RectTransform rTransform = panel.transform as RectTransform;
			rTransform.offsetMin = new Vector3(0,0,0);
			rTransform.offsetMax = new Vector3(0,0,0);
			panel.GetComponent<ExchangePromptPanel>().Show(successType,prompt1,prompt2);
		}
		
		/// <summary>
		/// The busy overlay stays up until OnTableSitDown or OnStandUp2View closes it. The seat id
		/// comes from the current rotation, so clicking view slot 2 while the last seat was 3 asks
		/// for seat 5 with nine seats; groupId is sent only when nonzero.
		/// </summary>
		public void OnSitDownButtonClick(string viewId)
		{
			BusyAnimation.ShowBusy();
			TKLog.Debug("玩家选中坐下："+viewId);
			short seatId = (short )ViewIdToSeatId(int.Parse(viewId));
			Hashtable tParameter = new Hashtable();
			tParameter.Add ("seatId",seatId);
            if (TableModel.instance.groupId!=0)
            {
                tParameter.Add("groupId", TableModel.instance.groupId);
            }
            
			TableModel.instance.RequestSitDown(tParameter);
			mPlayViewToSitdown = true;
		}
		
		/// <summary>
		/// A start with fewer than two players in allPlayers is ignored without a message.
		/// </summary>
		public void OnStartButtonClick()
		{
			if (TableModel.instance.allPlayers.Count >= 2)
			{
				TableModel.instance.RequestHostStartGame();
			}
		}
		
		public void OnClickBlank()
		{
			if (playActionBar != null)
			{
				playActionBar.CancelBetAction();
			}
				
		}
		
		/// <summary>
		/// Rotates a view slot to a seat so the local seat lands in slot 0. With nine seats and
		/// local seat 3: view 0 gives seat 3, and view 7 gives 10, wrapped to 1. Local seat 0 needs
		/// no shift. While standing (-1) the last known seat is used, and every call while seated
		/// caches the seat in mLastMySeatId.
		/// </summary>
		int ViewIdToSeatId(int viewId)
		{
			int seatId = viewId;
			int mSeatID = TableModel.instance.mySeatId;
			if (TableModel.instance.mySeatId < 0)
			{
				mSeatID = mLastMySeatId;
			} else {
				mLastMySeatId = TableModel.instance.mySeatId;
			}
			
			if (mSeatID > 0)
			{
				seatId += mSeatID;
				if (seatId >= players.Length)
				{
					seatId -= players.Length;
				}
			}
			return seatId;
		}
		
		/// <summary>
		/// Inverse of ViewIdToSeatId with the same caching. With nine seats and local seat 3, seat
		/// 1 gives 1-3 = -2, wrapped to view 7, which matches the forward example.
		/// </summary>
		int SeatIdToViewId(int seatId)
		{
			int viewId = seatId;
			int mSeatID = TableModel.instance.mySeatId;
			
			if (TableModel.instance.mySeatId < 0)
			{
				mSeatID = mLastMySeatId;
			} else {
				mLastMySeatId = TableModel.instance.mySeatId;
			}
			
			if (mSeatID > 0)
			{
				viewId -= mSeatID;
				if (viewId < 0)
				{
					viewId += players.Length;
				}
			}
			
			return viewId;
		}
		
		/// <summary>
		/// Returns null only when the mapped index falls outside the players array.
		/// </summary>
		Player GetPlayerBySeatId(int seatId)
		{
			int viewId = SeatIdToViewId(seatId);
			if (viewId >= 0 && viewId < players.Length)
			{
				return players[viewId];
			}
			
			return null;
		}
		
		/// <summary>
		/// Only seated players are found; a uin known only from the viewer list gives null, which
		/// is why chat and voice handlers fall back to speakerInView.
		/// </summary>
		Player GetPlayerByUin(long uin)
		{
			PlayerData data = TableModel.instance.GetPlayerDataByUin(uin);
			if (data != null)
			{
				return GetPlayerBySeatId(data.seatId);
			}
			return null;
		}
		
		/// <summary>
		/// Slot-to-data shortcut used by the hand-end code; null for an empty seat.
		/// </summary>
		PlayerData GetPlayerDataByViewId(int viewId)
		{
			int seatId = ViewIdToSeatId(viewId);
			return TableModel.instance.GetPlayerDataBySeatId(seatId);
		}
		
		// Use this for initialization
		void Start () {
			//关闭屏幕休眠
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// Start order matters: slot ids first, then the dispatcher is unlocked and listeners
			// attached, then buttons, then a cleared table before any view is built.
			instance = this;
			for (int i = 0; i < players.Length; i++)
			{
				players[i].viewId = players[i].pokerCardGroup.viewId = i;   //座位的视图号（原在场景里设）
			}
			
			EventDispatcherManager.instance.UnLockEventDispatcher();
			InitTableModelEvent(true);
			InitButtonEvent();
			
			onClearTable();
			
			// Joining a game already under way rebuilds seats, cards and pot from the model
			// snapshot through OnViewInfo; otherwise the dealer button is hidden and seated
			// players play their enter animation.
			if (TableModel.instance.bGameStart)
			{
				OnViewInfo();
			} else {
				dealerButton.gameObject.SetActive(false);
				
				UpdatePlayerViews();
				
				for (int i = 0; i < players.Length; i++)
				{
					if (players[i].gameObject.activeSelf)
					{
						players[i].Enter();
					}
				}
			}
			
			UpdateTableBaseInfo();
			
			// In replay the replay component drives the table and the controls are hidden; live
			// play starts the voice system instead.
			if (ReplayManager.Instance.IsPlayReplay)
			{
				playReplay.gameObject.SetActive(true);
				playReplay.StartReplay();
				HideUIInReplay();
			}
			else
			{
				playReplay.gameObject.SetActive(false);
				ApolloVoiceExternal.Instance.StartVoiceSystem();
			}

			ChatModel.instance.setTableIdAndPwd(TableModel.instance.tableId, TableModel.instance.roomPwd);
            SystemCommon.setStatusBar(false);
			if (!SysSettingModel.instance.IsEffectVolume())
			{
				InfoPanel.ShowInfoPanel("您开启了静音，牌局将屏蔽音效和语音!",1);
			}
		}
		
		/// <summary>
		/// Hides the bottom button layer, action bar and think button so a replay cannot send
		/// actions.
		/// </summary>
		void HideUIInReplay()
		{
			buttonLayer.SetActive(false);	
			playActionBar.gameObject.SetActive(false);
			mThinkButton.gameObject.SetActive(false);
		}
		/// <summary>
		/// roomInfoText slots: 0 room name, 1 blinds as "small/big", 2 password or a mask, 3 the
		/// time label cached in mShowTimeText. Start calls this before the first Update, which
		/// depends on that cache. The start button shows only for the host before the group starts.
		/// </summary>
		void UpdateTableBaseInfo()
		{
			if (TableModel.instance.roomName != null)
			{
				roomInfoText[0].text = TableModel.instance.roomName;
			}
			
			if(TableModel.instance.littleBlindBet != 0)
			{
				roomInfoText[1].text = string.Empty + TKNumberFormat.FormatMoney(TableModel.instance.littleBlindBet) + "/" + TKNumberFormat.FormatMoney(TableModel.instance.bigBlindBet);
			}
			
			if (TableModel.instance.roomPwd != null && !TableModel.instance.bIsNotDisplayPassword)
			{
				roomInfoText[2].text = string.Empty + TableModel.instance.roomPwd;
			}
			else
			{
				roomInfoText[2].text = "******";
			}
			
			mShowTimeText = roomInfoText[3];
			
			startButton.gameObject.SetActive(!TableModel.instance.groupIsStart && TableModel.instance.isRoomHost);
			waitText.gameObject.SetActive(!TableModel.instance.groupIsStart);
			// The share button shows only for the host outside replay, and is hidden again when
			// LoginModel's review check returns true.
			shareButton.gameObject.SetActive(TableModel.instance.isRoomHost && !ReplayManager.Instance.IsPlayReplay);
			if (shareButton.gameObject.activeSelf)
			{
				shareButton.gameObject.SetActive(!LoginModel.instance.isAppleReview());
			}
			
			if (TableModel.instance.gameConfig.iCountForFreeDiamond > 0)
			{
				mThinktimeText.text = "免费";
				mThinkTimeDiamon.gameObject.SetActive(false);
			}
			else
			{
				mThinktimeText.text = TableModel.instance.gameConfig.iDelayTimeCost.ToString();
				mThinkTimeDiamon.SetActive(true);
			}
		}
		
		// Update is called once per frame
		void Update () {

			
			// Confirming leaves the seat, resets the model, loads the main scene, restores the
			// sleep setting and detaches listeners; cancel only clears the dialog guard.
			if (Input.GetKeyDown(KeyCode.Escape) && !bShowExitDlg)
			{
				bShowExitDlg = true;
				InfoPanel.ShowInfoPanel("您确定要退出牌局吗？",InfoPanel.OK | InfoPanel.CANCEL,0, true, (flag,isTimeOut)=>{
					bShowExitDlg = false;
					if (flag == InfoPanel.OK)
					{
						TableModel.instance.RequestStandUp();
						TableModel.instance.ResetData();
						SceneManager.instance.GotoScene("MainScen_ugui");
						Screen.sleepTimeout = SleepTimeout.SystemSetting;
						InitTableModelEvent(false);
					}
				});
			}
			
			if (mTime != null)
			{
				mTime.text = DateTime.Now.ToString("HH:mm");
			}
			
			// gameDurationTime is in minutes and gameStartTime in seconds. A 30-minute game
			// started 100 s ago leaves 1800 - 100 = 1700 s, which TimeSpan (10,000,000 ticks per
			// second) shows as 00:28:20; a value at or below zero shows 00:00:00.
			if (TableModel.instance.groupIsStart && TableModel.instance.gameDurationTime > 0)
			{
				string strTime = string.Empty;
				long nowTime = TKUtils.GetTimestamp(DateTime.Now)/1000;
				long remainTime = TableModel.instance.gameDurationTime*60 - (nowTime - TableModel.instance.gameStartTime);
				if(remainTime <= 0)
				{
					strTime = "00:00:00";
				}
				else
				{
					TimeSpan tsRemain = new TimeSpan(remainTime*10000000);
					strTime = (tsRemain.Hours < 10?"0"+tsRemain.Hours:tsRemain.Hours+"") + ":" + (tsRemain.Minutes < 10 ? "0"+ tsRemain.Minutes:tsRemain.Minutes.ToString()) + ":" + (tsRemain.Seconds < 10?"0"+tsRemain.Seconds:tsRemain.Seconds.ToString());
				}
				mShowTimeText.text = strTime;
			}
			else
			{
				mShowTimeText.text = "暂未开始";
			}
			
			// The model is pumped from this scene's Update, so queued table messages advance only
			// while the scene is alive.
			TableModel.instance.Update();
			
			checkBattery();
		}
		
		/// <summary>
		/// Reads the battery at most every 30 s. The level (0 to 1) sets the bar width out of 42
		/// units, so 0.5 gives 21; at 0.2 or below the bar switches to the low color. For one
		/// specific uin the level is also written into the room-name label.
		/// </summary>
		void checkBattery()
		{
			long nowTime = TKUtils.GetTimestamp(DateTime.Now);
			if (nowTime - startCheckTime > 30 * 1000)
			{
				startCheckTime = nowTime;
				float level = SystemCommon.getBatteryLevel();
				
				if (LoginModel.instance.uin == 50004)
				{
					roomInfoText[0].text = level.ToString("0.##");
				}
				
				progressBatteryBar.sizeDelta = new Vector2(level* 42,progressBatteryBar.sizeDelta.y);
				
				if (level <= 0.2f)
				{
					progressBatteryBar.GetComponent<Image>().color = new Color(1.0f,0.30588236f,0.30588236f);
				} else {
					progressBatteryBar.GetComponent<Image>().color = new Color(0.39607844f,0.64705884f,0.5372549f);
				}
			}
		}
		
		/// <summary>
		/// Stops the deal and payout coroutines and detaches listeners, so no event reaches a
		/// destroyed scene; instance is cleared for other code that checks it.
		/// </summary>
		void OnDestroy()
		{
			StopAllCoroutines();
			InitTableModelEvent(false);
			instance = null;
			ChatModel.instance.saveLastUseFace();
		}
		
		/// <summary>
		/// One list serves both attach and detach, so both stay in step. An event added here also
		/// needs a case in OnFireEvent; OnAccountList and GameClose are accepted and ignored there.
		/// </summary>
		public void InitTableModelEvent(bool bIsAttach)
		{
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.GameBaseInfo,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.GameExchange,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.GameStart,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionFold,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionCall,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionCheck,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionBet,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.GameFinish,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.PlayerAdd,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.PlayerLeave,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ViewInfo,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionDrawPerflop,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionDrawFlop,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionDrawTurn,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionDrawRiver,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.OnAccountList,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ActionAllin,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.GameClose,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.EV_BEKICKED,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.TableStandUp2View,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.TableSitDown,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.OnPlayVoiceMsg,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.OnFinishVoiceMsg,bIsAttach);
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.OnInteract,bIsAttach);	
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.ShowPrivateCards,bIsAttach);	
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.UserEnterGame,bIsAttach);	
			EventDispatcherManager.instance.AttachListener(this,ModelEvent.OnChat,bIsAttach);	
            EventDispatcherManager.instance.AttachListener(this, ModelEvent.OnShowChatPanel, bIsAttach);	
            EventDispatcherManager.instance.AttachListener(this, ModelEvent.ActionExtentThinking, bIsAttach);	
            EventDispatcherManager.instance.AttachListener(this, ModelEvent.onEnDecrypMsgFailed, bIsAttach);	
            EventDispatcherManager.instance.AttachListener(this, ModelEvent.onPlayRecordPause, bIsAttach);	
            EventDispatcherManager.instance.AttachListener(this, ModelEvent.onPlayRecordResume, bIsAttach);	
        }
		
		public int GetListenerPriority(uint eventKey)
		{
			return 0;
		}
		
		/// <summary>
		/// Each case casts param1/param2 to the type that event carries, so a payload of the wrong
		/// type throws at the cast, except where "as" is used and gives null. The method always
		/// returns false.
		/// </summary>
		public bool OnFireEvent(uint dispatcherId, uint key, System.Object param1, System.Object param2)
		{
			switch((ModelEvent)key)
			{
			case ModelEvent.GameExchange:
				OnGameExchange(param1,param2);
				break;
			case ModelEvent.GameBaseInfo:
				OnGameBaseInfo();
				break;
			case ModelEvent.GameStart:
				OnGameStart();
				break;
			case ModelEvent.ActionFold:
				OnActionFold((int)param1);
				break;
			case ModelEvent.ActionCall:
				OnActionCall((int)param1,(long)param2);
				break;
			case ModelEvent.ActionCheck:
				OnActionCheck((int)param1);
				break;
			case ModelEvent.ActionBet:
				OnActionBet((int)param1, (long)param2);
				break;
			case ModelEvent.ActionAllin:
				onActionAllin((int)param1, (long)param2);
				break;
			case ModelEvent.GameFinish:
				// The finish payload carries both the winner uins and the pot list that
				// CollectWinnerChip later splits.
				OnGameFinish(((MiniGameProtoTexas.TCMD_NOTIFY_FINISH)param1).vecWinners , ((MiniGameProtoTexas.TCMD_NOTIFY_FINISH)param1).vecPots);
				break;
			case ModelEvent.PlayerAdd:
				OnPlayerAdd((int)param1);
				break;
			case ModelEvent.PlayerLeave:
				OnPlayerLeave((long)param1, (int)param2);
				break;
			case ModelEvent.ViewInfo:
				OnViewInfo();
				break;
			case ModelEvent.ActionDrawFlop:
				OnActionDrawFlop();		
				break;
			case ModelEvent.ActionDrawTurn:
				OnActionDrawTurn();		
				break;
			case ModelEvent.ActionDrawRiver:
				OnActionDrawRiver();
				break;
			case ModelEvent.OnAccountList:
				break;
				
			case ModelEvent.GameClose:
				break;
			case ModelEvent.EV_BEKICKED:
				OnPlayerBeKicked((long)param1, (int)param2);
				break;
			case ModelEvent.TableStandUp2View:
				OnStandUp2View();
				break;
			case ModelEvent.TableSitDown:
				OnTableSitDown(param1, param2);
				break;
			case ModelEvent.OnInteract:
				OnInteract((MiniGameClientProto.TMsgPushInteract)param1);
				break;
			case ModelEvent.OnPlayVoiceMsg:
				OnPlayVoiceMsg((THistoryMsg)param1);
				break;
			case ModelEvent.OnFinishVoiceMsg:
				OnPlayFinishVoiceMsg((long)param1);
				break;
			case ModelEvent.ShowPrivateCards:
				MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS data = param1 as MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS;
				OnShowPrivateCards(data);
				break;
			case ModelEvent.UserEnterGame:
				OnUserEnterGame((int)param1);
				break;
			case ModelEvent.OnChat:
				MiniGameClientProto.TMsgPushTableMsg msg = (MiniGameClientProto.TMsgPushTableMsg)param1;
				onTMsgPushTableMsg(msg);
				break;
			case ModelEvent.OnShowChatPanel:
				// The chat panel is opened and handed the text from param1; "as" leaves copyText
				// null if the payload is not a string.
				GameObject chatPanelObj = ShowBoxInPlayScene(CHAT_PANEL);
				chatPanelObj.GetComponent<ChatPanel>().copyText = param1 as string;
				break;
			case ModelEvent.ActionExtentThinking:
				MiniGameProtoTexas.TCMD_NOTIFY_EXTENDEDTHINKING tThinkingData = param1 as MiniGameProtoTexas.TCMD_NOTIFY_EXTENDEDTHINKING;
				onNotifyExtentThinking(tThinkingData);
				break;
			// After a message fails to decrypt, the client asks for a full view snapshot to resync
			// and drops its board review and replay data.
			case ModelEvent.onEnDecrypMsgFailed:
				TKLog.Error("onEnDecrypMsgFailed");
				TableModel.instance.RequestViewInfoToSync();
				BoardReviewProxy.instance.ClearBoardReview();
				ReplayManager.Instance.Clear();
				break;
			case ModelEvent.onPlayRecordPause:
			case ModelEvent.onPlayRecordResume:
				processPlayRecordAction((ModelEvent)key);
				break;
			}
			return false;
		}
		
		/// <summary>
		/// Pauses or resumes only the current thinker's countdown; with no thinker (-1) nothing
		/// happens.
		/// </summary>
		void processPlayRecordAction(ModelEvent eModelEvent)
		{
			if (TableModel.instance.thinkerSeatId >= 0)
			{
				if (eModelEvent == ModelEvent.onPlayRecordPause)
				{
					players[SeatIdToViewId(TableModel.instance.thinkerSeatId)].pauseCountDown();
				} else {
					players[SeatIdToViewId(TableModel.instance.thinkerSeatId)].resumeCountDown();
				}
			}
		}
		
		void onNotifyExtentThinking(MiniGameProtoTexas.TCMD_NOTIFY_EXTENDEDTHINKING tTCMD_NOTIFY_EXTENDEDTHINKING)
		{
			// nResult 0 means the extension was granted. For the local thinker the view refresh
			// waits 0.52 s and passes bExtentThinking true, so the action bar is not reset
			// mid-turn; other thinkers refresh at once.
			if (tTCMD_NOTIFY_EXTENDEDTHINKING.nResult == 0)
			{
				if (TableModel.instance.thinkerSeatId != -1)
				{
					players[SeatIdToViewId(TableModel.instance.thinkerSeatId)].startHeadThinkEffect(tTCMD_NOTIFY_EXTENDEDTHINKING.iThinkingTime);
					if (TableModel.instance.thinkerSeatId == TableModel.instance.mySeatId)
					{
						TimerManager.instance.SetTimeout((id, param1, param2) => {
							UpdateThinkerView(tTCMD_NOTIFY_EXTENDEDTHINKING.iThinkingTime, true);
							} ,0.52f, null, null);
						
					} else {
						UpdateThinkerView(tTCMD_NOTIFY_EXTENDEDTHINKING.iThinkingTime, false);
					}
				}
				
			} else {
				InfoPanel.ShowInfoPanel("钻石增加思考时间失败", InfoPanel.OK, 0, true, (flag,isTimeOut)=>{});
			}
		}
		
		/// <summary>
		/// Both the seat view and the seated data must exist; viewers' reveals are ignored.
		/// showType is passed through to the card group unchanged.
		/// </summary>
		void OnShowPrivateCards(MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS tTCMD_NOTIFY_SHOW_PRIVATECARDS)
		{
			////长度为0表示盖牌
			long uin = tTCMD_NOTIFY_SHOW_PRIVATECARDS.uiUin;
			List<int> privateCards = tTCMD_NOTIFY_SHOW_PRIVATECARDS.vecPrivateCards;
			int showType = tTCMD_NOTIFY_SHOW_PRIVATECARDS.nShowType;
			Player player = GetPlayerByUin(uin);
			PlayerData data = TableModel.instance.GetPlayerDataByUin(uin);
			if (data != null && player != null)
			{
				player.ShowCardShowText();
				player.pokerCardGroup.showPrivateCard(privateCards, showType);
			}
		}
		
		/// <summary>
		/// Only targeted interactions (nonzero destination) animate; the magic face flies between
		/// the seats' parent transforms, and if either side is not seated it is logged and dropped.
		/// </summary>
		void OnInteract(MiniGameClientProto.TMsgPushInteract tableMsg)
		{
			if (tableMsg.iDstUin != 0)
			{
				Player dst = GetPlayerByUin(tableMsg.iDstUin);
				Player src = GetPlayerByUin(tableMsg.iSrcUin);
				if (dst == null)
				{
					TKLog.Error("no dst player with magicFace:" + tableMsg.iDstUin);
					return;
				}
				if (src == null)
				{
					TKLog.Error("no send player with magicFace:" + tableMsg.iSrcUin);
					return;
				}
				FaceMananger.instance.PlayMagicFace(src.transform.parent,dst.transform.parent ,tableMsg.iInteractID);
			}
				
		}
		
		/// <summary>
		/// Only message type 0 is handled. A face string plays a face at the sender's seat or in
		/// the viewer strip. Plain text shows as a bubble or viewer line and is stored in chat
		/// history as type 0, with the avatar from seated or viewer data when either is found.
		/// </summary>
		void onTMsgPushTableMsg(MiniGameClientProto.TMsgPushTableMsg tTMsgPushTableMsg)
		{
			if (tTMsgPushTableMsg == null)
			{
				TKLog.Error("tTMsgPushTableMsg == null");
				return;
			}
			if (tTMsgPushTableMsg.iMsgType == 0)
			{
				int faceId = ChatModel.instance.isFaceString(tTMsgPushTableMsg.strMsg);
				if (faceId != -1)
				{
					Player player = GetPlayerByUin(tTMsgPushTableMsg.iUin);
					if (player != null)
					{
						FaceMananger.instance.PlayNormalFace(faceId,player.transform.parent);
					} else {
						speakerInView.showFace(tTMsgPushTableMsg.strUinNick,tTMsgPushTableMsg.iUin.ToString(),faceId);
					}
				} else {
					Player player = GetPlayerByUin(tTMsgPushTableMsg.iUin);
					if (player != null)
					{
						player.showChatMsg(tTMsgPushTableMsg.strMsg);
					} else {
						speakerInView.showChatText(tTMsgPushTableMsg.strUinNick,tTMsgPushTableMsg.strMsg);
					};
					PlayerData tPlayerData = TableModel.instance.GetPlayerDataByUin(tTMsgPushTableMsg.iUin);
					if (tPlayerData == null)
					{
						tPlayerData = TableModel.instance.GetPlayerDataInViewListByUin(tTMsgPushTableMsg.iUin);
					}
					THistoryMsg tTHistoryMsg = new THistoryMsg();
					tTHistoryMsg.mUin = tTMsgPushTableMsg.iUin;
					tTHistoryMsg.mChatType = 0;
					tTHistoryMsg.mNickName = tTMsgPushTableMsg.strUinNick;
					tTHistoryMsg.mMsg = tTMsgPushTableMsg.strMsg;
					if (tPlayerData != null)
					{
						tTHistoryMsg.mFaceUrl = tPlayerData.headUrl;
					}
					ChatModel.instance.addHistoryMsg(tTHistoryMsg);
				}
			}
		}
		
		void OnStandUp2View()
		{
			BusyAnimation.CloseBusy();
		}
		
		/// <summary>
		/// param1 is the result code; 0 is success, which refreshes the room info, clears the table
		/// and resets both counters. The entry sound plays only for a sit-down asked for from this
		/// scene that really put the player in the table. Any exception is logged.
		/// </summary>
		void OnTableSitDown(System.Object param1, System.Object param2)
		{
			try {
				BusyAnimation.CloseBusy();
				int iResult = Convert.ToInt32(param1);
				if (iResult == 0)
				{
					UpdateTableBaseInfo();
					onClearTable();
					timeOutCount = 0;
					lookOnCount = 0;
					if (TableModel.instance.IsInTable() && mPlayViewToSitdown)
					{
						PlaySound("goin");
					}
				}
				mPlayViewToSitdown = false;
			} catch (Exception tE) {
				TKLog.Error(tE.Message);
			}
		}
		
		/// <summary>
		/// Reason 1100 is handled for any uin and delayed 2 s; the timer id is kept so
		/// onGameFinishDone can run it as soon as the hand's animations finish. Other reasons
		/// matter only when they target the local player.
		/// </summary>
		void OnPlayerBeKicked(long lUin, int reasonId)
		{
			if (reasonId == 1100) {
				// 当前有玩家正在播放筹码移动动画，这时收到这个协议，会出现解析报错
				mPlayerKickTimer = TimerManager.instance.SetTimeout((id, param1, param2) => {
						mPlayerKickTimer = 0;
						GameOver(reasonId);
					} ,2, null, null);
				
			} else if (lUin == LoginModel.instance.uin) {
				GameOver(reasonId);
			}
		}
		
		/// <summary>
		/// Maps the reason code to a message; a code with no case gives an empty message. Closing
		/// the dialog leaves the table whatever the button, and only reason 1100 with OK asks the
		/// main scene to open the record panel.
		/// </summary>
		void GameOver(int resonId)
		{
			bKicked = true;
			string reason = String.Empty;
			switch (resonId)
			{
			case 0:
				reason = "对不起，由于系统升级，服务器请您暂时离开";
				break;
			case 1:
				reason = "对不起，您的同一号码在别人登录，您被迫下线";
				break;
			case 2:
				reason = "游戏开局超时，请退出重新登录";
				break;
			case 1000:
				reason = "对不起，由于您在服务器规定的时间内没有开始，服务器请您离开";
				break;
			case 1001:
				reason = "对不起，由于您的金币不足，已经不能在此房间内游戏";
				break;
			case 1002:
				reason = "由于您长时间未举手，服务器请您离开";
				break;
			case 1003:
				reason = "由于你举手后长时间未开始游戏，服务器请您离开";
				break;
			case 1100:
				reason = "牌局已结束，请在->生涯->战绩查看个人战绩";
				break;
			}
			InfoPanel.ShowInfoPanel(reason, InfoPanel.OK, 0, true, (flag,isTimeOut)=>{
				TableModel.instance.RequestStandUp();
				TableModel.instance.ResetData();
				SceneManager.instance.GotoScene("MainScen_ugui");
				Screen.sleepTimeout = SleepTimeout.SystemSetting;
				InitTableModelEvent(false);
				if (resonId == 1100 && flag == InfoPanel.OK) {
					MainScene.NeedShowPanel = "RecordPanel";
				}
			},"GAMEOVERPANEL");
		}
		
		/// <summary>
		/// Pending pre-actions are cancelled because a new betting round starts. The flop is shown,
		/// bets are swept into the pot, and only after the sweep does the callback refresh the
		/// thinker, pot, hand type and action labels.
		/// </summary>
		void OnActionDrawFlop()
		{
			TKLog.Debug("do draw flop");
			playActionBar.CancelPreOperating();
			publicCardsView.AddFlopCard(TableModel.instance.getFlopPublicCard());
			
			dealCardPosition.SetActive(true);
			ChipToTotalTable(()=>{
				// 主要是刷新highlight指向下一个actioner
				UpdateThinkerView();
				ClearPlayerBetChip();
				UpdateTableTotalChip();
				UpdateSelftCardType();
				ClearPlayerAction();
			});
			PlaySound("fapai3");
		}
		
		void OnActionDrawTurn()
		{
			TKLog.Debug("do draw turn");
			playActionBar.CancelPreOperating();
			publicCardsView.AddTurnCard((short)TableModel.instance.getTurnCard());
			
			dealCardPosition.SetActive(true);
			ChipToTotalTable(()=>{
				// 主要是刷新highlight指向下一个actioner
				UpdateThinkerView();
				ClearPlayerBetChip();
				UpdateTableTotalChip();
				UpdateSelftCardType();
				ClearPlayerAction();
			});
			PlaySound("fapaia");
		}
		
		/// <summary>
		/// The callback goes to the first seat whose MoveBetChipToTable returns true; it is nulled
		/// after that, so later seats get none and it runs once. If no seat takes it, it is called
		/// directly, so callers always get exactly one call. bHasCallBack is overwritten per seat,
		/// but the null check keeps that from calling twice.
		/// </summary>
		void ChipToTotalTable(TKCallback.FunVoid fCallback = null)
		{
			playActionBar.CancelPreOperating();
			bool bHasCallBack = false;
			foreach (Player player in players)
			{
				if (player.gameObject.activeSelf)
				{
					bHasCallBack = player.MoveBetChipToTable(tableChipPotContainer.transform,fCallback);
					if (bHasCallBack)
					{
						fCallback = null;
					}
				}
			}
			
			if (!bHasCallBack)
			{
				if (fCallback != null)
				{
					fCallback();
				}
			}
			PlaySound("fapaib");
		}
		
		/// <summary>
		/// Same sweep as the flop and turn handlers, but no card sound is played here.
		/// </summary>
		void OnActionDrawRiver()
		{
			TKLog.Debug("do draw turn");
			playActionBar.CancelPreOperating();
			publicCardsView.AddRiverCard((short)TableModel.instance.getRiverCard());
			
			dealCardPosition.SetActive(true);
			ChipToTotalTable(()=>{
				// 主要是刷新highlight指向下一个actioner
				UpdateThinkerView();
				ClearPlayerBetChip();
				UpdateTableTotalChip();
				UpdateSelftCardType();
				ClearPlayerAction();
			});
		}
		
		/// <summary>
		/// Removes the per-seat bet chips from active seats after they have been swept into the
		/// pot.
		/// </summary>
		void ClearPlayerBetChip()
		{
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					players[i].ClearAddChip();
				}
			}
		}
		
		/// <summary>
		/// Fold labels stay unless clearFold is true, so folded players remain marked from street
		/// to street.
		/// </summary>
		void ClearPlayerAction(bool clearFold = false)
		{
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					if (players[i].GetPlayerAction() == PlayerAction.Fold)
					{
						if (clearFold)
						{
							players[i].SetAction(PlayerAction.None);
						}
					} else {
						players[i].SetAction(PlayerAction.None);
					}
				}
			}
		}

		void OnGameExchange(object param1, object param2)
		{
			// A nonzero result shows the "too many chips" prompt. On success param2 is the uin
			// that exchanged; the local player's look-on streak restarts.
			int result = (int)param1;
			if (result != 0)
			{
				ShowExchangeBox(0,"您的<color=#fa4646>筹码</color>太多了","不能再增加<color=#fa4646>筹码</color>了");
			} else {
				long uin = (long)param2;
				if (uin == LoginModel.instance.uin)
				{
					lookOnCount = 0;
				}
				UpdatePlayerViews();
			}
			
		}
		
		/// <summary>
		/// Base info marks a new hand, so the thinker view is refreshed and the table cleared.
		/// </summary>
		void OnGameBaseInfo()
		{
			UpdateThinkerView();
			
			// 一局新的开始
			onClearTable();
		}
		
		/// <summary>
		/// Locks messages for 3 s, then posts blinds (ante 0) or antes and deals starting at the
		/// small blind's slot. When dealing ends the callback refreshes the view, unlocks with the
		/// same 3.0, and takes a short 0.2 s lock. startCount only counts starts.
		/// </summary>
		void OnGameStart()
		{
			startCount ++;
			TKLog.Debug("GameStart");
			
			onClearTable();
			
			playActionBar.CancelPreOperating();
			
			waitText.gameObject.SetActive(false);
			startButton.gameObject.SetActive(false);

			UpdateDealerPosition();

			TableModel.instance.LockMSGID(3.0f);
			
			if (TableModel.instance.ante == 0)
			{
				AddBlind(()=>{
					StartCoroutine(DealPokerCard(SeatIdToViewId(TableModel.instance.littleBlindSeatId), ()=>{
						dealCardPosition.SetActive(false);
						UpdateThinkerView();
						UpdateSelftCardType();
						UpdateTableTotalChip();
						TableModel.instance.Unlock(3.0f);
						TableModel.instance.LockMSGID(0.2f);
						// Eye buttons appear only for a seated local player outside replay.
						if (TableModel.instance.mySeatId != -1 && !ReplayManager.Instance.IsPlayReplay)
						{
							mShowLeftBtn.gameObject.SetActive(true);
							mShowRightBtn.gameObject.SetActive(true);
						}
					}));
				});
			} else {
				AddAnte(()=>{
					StartCoroutine(DealPokerCard(SeatIdToViewId(TableModel.instance.littleBlindSeatId), ()=>{
						dealCardPosition.SetActive(false);
						UpdateThinkerView();
						UpdateSelftCardType();
						UpdateTableTotalChip();
						TableModel.instance.Unlock(3.0f);
						TableModel.instance.LockMSGID(0.2f);
						if (TableModel.instance.mySeatId != -1 && !ReplayManager.Instance.IsPlayReplay)
						{
							mShowLeftBtn.gameObject.SetActive(true);
							mShowRightBtn.gameObject.SetActive(true);
						}
					}));
				});
			}
			UpdateTableBaseInfo();
			
			// Seats whose last recorded command is the host start request, and which are playing,
			// get their action label set from CMD_REQUEST_ALLIN.
			for (int i = 0; i < players.Length; i++)
			{
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(ViewIdToSeatId(i));
				if (data != null && data.lastActionCmdId == (int)MiniGameProtoTexas.CmdType.CMD_REQUEST_HOSTSTARTGAME && !data.isLookOn)
				{
					players[i].SetAction(MiniGameProtoTexas.CmdType.CMD_REQUEST_ALLIN);
				}
			}
		}
		
		/// <summary>
		/// Deals one card per pass to each playing seat in slot order from idx, waiting 0.1 s per
		/// card; empty or looking-on slots are skipped without delay. It stops and calls back when
		/// it reaches a slot already holding two cards. With three players the seventh dealing
		/// visit finds the first seat at two cards. The slot index wraps at 9, and after 21 passes
		/// the loop ends without calling back.
		/// </summary>
		IEnumerator DealPokerCard(int idx,TKCallback.FunVoid fCallBack)
		{
			int bSound = 0;
			int pokerMaxCard = 20;
			while (pokerMaxCard >= 0)
			{
				bSound ++;
				if (idx >= 9)
				{
					idx = 0;
				}
				Player player = players[idx];
				if (player.pokerCardGroup.GetCount() >= 2)
				{
					if (fCallBack != null)
					{
						fCallBack();
					}
					break;
				}
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(ViewIdToSeatId(idx));
				if (data != null && !data.isLookOn)
				{
					// Every third pass is silent so the deal sound does not pile up.
					if (bSound % 3 != 0)
					{
						PlaySound("fapai");
					}
					
					player.pokerCardGroup.FetchCard(dealCardPosition.transform, 10 ,0.2f);
					yield return new WaitForSeconds(0.1f);
				}
				idx ++;
				pokerMaxCard --;
			}
		}
		
		/// <summary>
		/// Evaluates a copy of the local hole cards and shows the hand type on slot 0, which is
		/// always the local seat while seated; GetMyPlayerData must be non-null whenever mySeatId
		/// is not -1.
		/// </summary>
		void UpdateSelftCardType()
		{
			if (TableModel.instance.mySeatId != -1)
			{
				List<int> pokerCards = new List<int>();
				pokerCards.AddRange(TableModel.instance.GetMyPlayerData().pokerCards);
				List<int> maxCard;
				string cardType = TableModel.instance.GetPokerCardsTypeString(pokerCards, out maxCard);
				players[0].ShowCardType(cardType);
			}
		}
		
		/// <summary>
		/// The small blind posts littleBlindnActualBet, the big blind bigBlindBet, and only the big
		/// blind's chip animation carries fCallback. If either seat has no view it logs and
		/// returns, and fCallback, and so the deal, never runs.
		/// </summary>
		void AddBlind(TKCallback.FunVoid fCallback = null)
		{
			Player littleBlindPlayer = GetPlayerBySeatId(TableModel.instance.littleBlindSeatId);
			if (littleBlindPlayer == null)
			{
                TKLog.Error("小盲为null了怎么玩");
				return;
			}
			littleBlindPlayer.AddChip(TableModel.instance.littleBlindnActualBet, null);
			
			Player bidBlindPlayer = GetPlayerBySeatId(TableModel.instance.bigBlindSeatId);
			if (bidBlindPlayer == null)
			{
				TKLog.Error("大盲为null了怎么玩");
				return;
			}
			bidBlindPlayer.AddChip(TableModel.instance.bigBlindBet, fCallback);
		}
		
		/// <summary>
		/// Other players' cards fly to the fold position. The local fold sound is played by
		/// PlayerFold, so here it plays only for others or in replay.
		/// </summary>
		void OnActionFold(int seatId)
		{
			TKLog.Debug("do fold");
			Player player = GetPlayerBySeatId(seatId);
			if (player != null)
			{
				player.SetAction(PlayerAction.Fold);
				player.StopCountDown();
				if (seatId != TableModel.instance.mySeatId)
				{
					player.pokerCardGroup.FoldCard(foldCardPosition.transform, ()=>{
					});
				}
			} else {
				TKLog.Debug("no player at seatId:" + seatId);
			}
			
			UpdateThinkerView();
			if (seatId != TableModel.instance.mySeatId || ReplayManager.Instance.IsPlayReplay)
			{
				if(TableModel.instance.isMan(seatId))
				{
					PlaySound("fold_boy");
				} else {
					PlaySound("fold_girl");
				}
			}
		}
		
		/// <summary>
		/// The local player's own call was already animated by PlayerCall, so outside replay only
		/// the thinker is refreshed. For others the 0.3 s lock is released in the chip callback, or
		/// at once when the seat has no view.
		/// </summary>
		void OnActionCall(int seatId, long raiseMoney)
		{
			TKLog.Debug("do call,"+seatId+","+raiseMoney);
			TableModel.instance.LockMSGID(0.3f);
			if (seatId == TableModel.instance.mySeatId && !ReplayManager.Instance.IsPlayReplay)
			{
				UpdateThinkerView();
			} else {
				Player player = GetPlayerBySeatId(seatId);
				
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(seatId);
				
				if (player != null)
				{
					player.SetAction(PlayerAction.Call);
					player.StopCountDown();
					TKLog.Debug("playerData.betChip=" + data.betChip);
					player.UpdateView(data);

                    player.AddChip(raiseMoney, ()=>{
						TableModel.instance.Unlock(0.3f);
						UpdateThinkerView();
						UpdateTableTotalChip();
					});
					
				} else {
					TKLog.Debug("no player at seatId:" + seatId);
					UpdateThinkerView();
					TableModel.instance.Unlock(0.3f);
				}
				PlaySound("chip");
				if(TableModel.instance.isMan(seatId))
				{
					PlaySound("call_boy");
				} else {
					PlaySound("call_girl");
				}
			}
		}
		
		/// <summary>
		/// Same flow as a call with a 0.4 s lock and all-in label and sounds; the local player's
		/// all-in was already shown by PlayerBet or PlayerCall.
		/// </summary>
		void onActionAllin(int seatId, long money)
		{
			TKLog.Debug("do all in,"+seatId+","+money);
			TableModel.instance.LockMSGID(0.4f);
			if (seatId == TableModel.instance.mySeatId && !ReplayManager.Instance.IsPlayReplay)
			{
				UpdateThinkerView();
			} else {
				Player player = GetPlayerBySeatId(seatId);
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(seatId);
				if (player != null)
				{
					player.StopCountDown();
					TKLog.Debug("playerData.betChip=" + data.betChip);
					player.UpdateView(data);
					player.SetAction(PlayerAction.ALLIN);
					player.AddChip(money, ()=>{
						TableModel.instance.Unlock(0.4f);
						UpdateThinkerView();
						UpdateTableTotalChip();
					});
					
				} else {
					TKLog.Debug("no player at seatId:" + seatId);
					UpdateThinkerView();
					TableModel.instance.Unlock(0.4f);
				}
				if(TableModel.instance.isMan(seatId))
				{
					PlaySound("allin_boy");
				} else {
					PlaySound("allin_girl");
				}
			}
		}
		
		/// <summary>
		/// The local check sound comes from PlayerCheck, so here it plays only for others or in
		/// replay.
		/// </summary>
		void OnActionCheck(int seatId)
		{
			TKLog.Debug("do check");
			UpdateThinkerView();
			Player player = GetPlayerBySeatId(seatId);
			if (player != null)
				player.SetAction(PlayerAction.Check);
			if (seatId != TableModel.instance.mySeatId || ReplayManager.Instance.IsPlayReplay)
			{
				PlaySound("dongdong");
			}
		}
		
		/// <summary>
		/// After a remote bet the data's totalChip is checked: zero or less shows the bet as all-in
		/// with the all-in sound, otherwise as a raise.
		/// </summary>
		void OnActionBet(int seatId, long raiseMoney)
		{
			TKLog.Debug("do bet");
			if (seatId == TableModel.instance.mySeatId && !ReplayManager.Instance.IsPlayReplay)
			{
				UpdateThinkerView();
			} else {
				Player player = GetPlayerBySeatId(seatId);
				
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(seatId);
				if (player != null)
				{
					player.StopCountDown();
					player.UpdateView(data);
                    player.AddChip(raiseMoney,()=>{
						UpdateThinkerView();
						UpdateTableTotalChip();
					});
					player.SetAction(PlayerAction.Bet);
					
					if (data.totalChip <= 0)
					{
						player.SetAction(PlayerAction.ALLIN);
						if(TableModel.instance.isMan(seatId))
						{
							PlaySound("allin_boy");
						} else {
							PlaySound("allin_girl");
						}
					} else {
						PlaySound("chip");
						if(TableModel.instance.isMan(seatId))
						{
							PlaySound("raise_boy");
						} else {
							PlaySound("raise_girl");
						}
					}
				} else {
					TKLog.Debug("no player at seatId:" + seatId);
					UpdateThinkerView();
				}
			}
		}
		
		/// <summary>
		/// Locks 5 s, counts seats still holding cards, and sweeps bets into the pot before
		/// ShowGameFinish. bGameStart is cleared right away, before the sweep callback, so eye
		/// clicks during the payout reveal cards at once.
		/// </summary>
		void OnGameFinish(System.Collections.Generic.List<long> vecWinners, System.Collections.Generic.List<MiniGameProtoTexas.TPot> vecPots)
		{
			TableModel.instance.LockMSGID(5.0f);
			
			UpdateThinkerView();
			playActionBar.gameObject.SetActive(false);
			
			int validPlayerSize = 0;
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					PlayerData data = GetPlayerDataByViewId(i);
					if (data != null && data.pokerCards.Count > 0)
					{
						++validPlayerSize;
					}
				}
			}
			
			// A local player who folded, or who is the only one left with cards, may reveal cards;
			// eyes marked during the hand are sent as reveal requests now. Otherwise the eye
			// markers are cleared.
			if (TableModel.instance.mySeatId != -1
				&& (TableModel.instance.GetMyPlayerData().lastActionCmdId == (int)MiniGameProtoTexas.CmdType.CMD_REQUEST_FOLD || validPlayerSize == 1)
				&& !ReplayManager.Instance.IsPlayReplay)
			{
                mShowLeftBtn.gameObject.SetActive(true);
                mShowRightBtn.gameObject.SetActive(true);
                if (mLeftEye.gameObject.activeSelf)
                {
                    mShowLeftBtn.gameObject.SetActive(false);
                    showPrivateCard(1);
                }
                if (mRightEye.gameObject.activeSelf)
                {
                    mShowRightBtn.gameObject.SetActive(false);
                    showPrivateCard(2);
                }
			} else {
				mLeftEye.gameObject.SetActive(false);
				mRightEye.gameObject.SetActive(false);
			}
			
			ChipToTotalTable (()=>{
				UpdateTableTotalChip();
				ShowGameFinish(vecWinners, vecPots);
			});
			
			TableModel.instance.bGameStart = false;
			
			UpdateLookOnCount();
		}
		
		/// <summary>
		/// Early all-in chain: wait 1 s, show the flop, then hand off to the turn step.
		/// </summary>
		IEnumerator AllinOnPerflop(List<long> vecWinners, List<MiniGameProtoTexas.TPot> vecPots)
		{
			yield return new WaitForSeconds(1f);
			publicCardsView.AddFlopCard(TableModel.instance.getFlopPublicCard());
			PlaySound("fapai3");
			
			StartCoroutine(AllinOnFlop(vecWinners, vecPots));
		}
		
		/// <summary>
		/// Wait 1.5 s, show the turn, then hand off to the river step.
		/// </summary>
		IEnumerator AllinOnFlop(List<long> vecWinners, List<MiniGameProtoTexas.TPot> vecPots)
		{
			yield return new WaitForSeconds(1.5f);
			publicCardsView.AddTurnCard((short)TableModel.instance.getTurnCard());
			PlaySound("fapaia");
			
			StartCoroutine(AllinOnTurn(vecWinners, vecPots));
		}
		
		/// <summary>
		/// Wait 1.5 s, show the river, mark the final round, then show winners and pay pots.
		/// Entered from preflop the full chain takes 1 + 1.5 + 1.5 = 4 s before payout.
		/// </summary>
		IEnumerator AllinOnTurn(List<long> vecWinners, List<MiniGameProtoTexas.TPot> vecPots)
		{
			yield return new WaitForSeconds(1.5f);
			publicCardsView.AddRiverCard((short)TableModel.instance.getRiverCard());
			TableModel.instance.actioningRound = EActioningRound.ROUND4;
			PlaySound("fapaib");
			PlayWinnerAnimations(vecWinners, ()=>{
				ShowPlayerWin(vecWinners);
				StartCoroutine(CollectWinnerChip(vecWinners, vecPots));
			});
		}
		
		/// <summary>
		/// If the hand ended before the river but all five board cards are already known, the
		/// missing cards are revealed one step at a time, and the lock is longer the more steps
		/// remain (14, 13, 12 s); otherwise a 10 s lock covers the payout.
		/// </summary>
		void ShowGameFinish(List<long> vecWinners, List<MiniGameProtoTexas.TPot> vecPots)
		{
			showAllPlayerCards();
			if (TableModel.instance.actioningRound == EActioningRound.ROUND1 && TableModel.instance.publicCards.Count == 5)
			{
				TableModel.instance.LockMSGID(14.0f);
				StartCoroutine(AllinOnPerflop(vecWinners, vecPots));
			} else if (TableModel.instance.actioningRound == EActioningRound.ROUND2 && TableModel.instance.publicCards.Count == 5) {
				TableModel.instance.LockMSGID(13.0f);
				StartCoroutine(AllinOnFlop(vecWinners, vecPots));
			} else if (TableModel.instance.actioningRound == EActioningRound.ROUND3 && TableModel.instance.publicCards.Count == 5) {
				TableModel.instance.LockMSGID(12.0f);
				StartCoroutine(AllinOnTurn(vecWinners, vecPots));
			} else {
				TableModel.instance.LockMSGID(10.0f);
				PlayWinnerAnimations(vecWinners, ()=>{
					ShowPlayerWin(vecWinners);
					StartCoroutine(CollectWinnerChip(vecWinners, vecPots));
				});
			}
		}
		
		/// <summary>
		/// Winners are matched by uin, so a winner with no seat view gets no frame, but hand types
		/// are still shown for all seats.
		/// </summary>
		void ShowPlayerWin(List<long> vecWinners)
		{
			for (int i = 0 ; i < vecWinners.Count; i++)
			{
				Player player = GetPlayerByUin(vecWinners[i]);
				if (player != null)
				{
					player.ShowWinFrame();
				}
			}
			
			ShowWinCardType(vecWinners);
		}
		
		/// <summary>
		/// Cards are revealed only when more than one seat still holds cards, and never for a seat
		/// whose last command was fold; every active seat's hand-type label is cleared first.
		/// </summary>
		void showAllPlayerCards()
		{
			int validPlayerSize = 0;
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					PlayerData data = GetPlayerDataByViewId(i);
					if (data != null && data.pokerCards.Count > 0)
					{
						++validPlayerSize;
					}
				}
			}
			
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					players[i].CleanCardType();
					PlayerData data = GetPlayerDataByViewId(i);
					if (data != null 
						&& data.pokerCards.Count > 0
						&& validPlayerSize > 1
						&& data.lastActionCmdId != (int)(MiniGameProtoTexas.CmdType.CMD_REQUEST_FOLD)
						)
					{
						players[i].pokerCardGroup.SetCard(data.pokerCards);
						players[i].pokerCardGroup.ShowCard(data.pokerCards);
					}
					
				}
			}
		}
		
		/// <summary>
		/// Evaluates each playing seat's two hole cards and flags the label as a win when the
		/// seat's uin is in the winners list; assumes at least two cards whenever any are held.
		/// </summary>
		void ShowWinCardType(List<long> winners)
		{
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].gameObject.activeSelf)
				{
					PlayerData data = GetPlayerDataByViewId(i);
					if (data != null && !data.isLookOn && data.pokerCards.Count > 0)
					{
						
						List<int> combination;
						List<int> cards = new List<int>();
						cards.Add(data.pokerCards[0]);
						cards.Add(data.pokerCards[1]);
						string cartType = TableModel.instance.GetPokerCardsTypeString(cards, out combination);
						players[i].ShowCardTypeOnFinish(cartType, winners.Contains(data.uin));
					}
				}
			}
		}
		
		/// <summary>
		/// Per winner, each pot they share sends a chip heap from that pot's position to their
		/// seat, and the pot drops by an equal share nBet / sharers (integer division). A 300 pot
		/// split by two falls to 150, then 0 and is hidden. Pot i is matched to container pot i,
		/// and pots beyond the container count are skipped.
		/// </summary>
		IEnumerator CollectWinnerChip(List<long> vecWinners, List<MiniGameProtoTexas.TPot> vecPots)
		{
			yield return new WaitForSeconds(0.5f);
			for (int j = 0; j < vecWinners.Count; j++)
			{
				bool bPlaySound = true;
				int sharePotCount = 0;
				Player player = GetPlayerByUin(vecWinners[j]);
				
				if (null != player)
				{
					// 赢家牌型标灰
					maskCardByCombination(vecWinners[j]);
					
					for (int i = 0; i < vecPots.Count; i++)
					{
						if (vecPots[i].vecSharePlayers.Contains(vecWinners[j]))
						{
							if (bPlaySound)
							{
								bPlaySound = false;
								PlaySound("chipfly");
							}
							if (i < tableChipPotContainer.getChipPotCount())
							{
								sharePotCount ++;
								TableChipPot chipPot = tableChipPotContainer.getChipPotByIndex(i);
								if (chipPot != null)
								{
									GameObject chipHeapGO = GameObject.Instantiate(chipHeapPrefab, Vector3.zero, Quaternion.identity) as GameObject;
									chipHeapGO.transform.SetParent(this.gameObject.transform, false);
									chipHeapGO.transform.localPosition = Vector3.zero + chipPot.gameObject.transform.localPosition + tableChipPotContainer.transform.localPosition;
									chipHeapGO.transform.localScale = new Vector3(1,1,1);
									chipHeapGO.transform.localEulerAngles = Vector3.zero;
									chipHeapGO.GetComponent<ChipHeap>().TweenToParent(player.transform.parent.gameObject.transform,0.4f,null);
									long chip = chipPot.totalChip - vecPots[i].nBet / vecPots[i].vecSharePlayers.Count;
									if (chip > 0)
									{
										chipPot.SetChip(chip, i);
									}
									else
									{
										chipPot.gameObject.SetActive(false);
									}
								}
							}
						}
					}
					
					// Money is refreshed after the chips land, then the wait grows with the pots
					// won (0.3 s each) before the score pops; winners who shared no pot cause no
					// waiting.
					if (sharePotCount > 0)
					{
						yield return new WaitForSeconds(0.4f);
						PlayerData playerData = TableModel.instance.GetPlayerDataByUin(vecWinners[j]);
						Player playerView = GetPlayerByUin(vecWinners[j]);
						if (playerData != null && playerView != null)
						{
							playerView.updateMoney(playerData);
						}
						
						float waitTime = sharePotCount * 0.3f;
						yield return new WaitForSeconds(waitTime);
						
						// 刷新输赢金额
						onAnimateScore(vecWinners[j]);
						
						yield return new WaitForSeconds(1.2f);
					}
					
				}
			}
			
			// Second pass: players in a pot who did not win it get a chip heap flown to their own
			// transform, then every pot in range is hidden.
			for (int i = 0; i < vecPots.Count && i < tableChipPotContainer.getChipPotCount(); i++)
			{
				TableChipPot chipPot = tableChipPotContainer.getChipPotByIndex(i);
				bool bPlaySound = true;
				MiniGameProtoTexas.TPot tPot = vecPots[i];
				for (int j = 0; j < tPot.vecSharePlayers.Count; j++)
				{
					if (!vecWinners.Contains(tPot.vecSharePlayers[j]))
					{
						Player player = GetPlayerByUin(tPot.vecSharePlayers[j]);
						if (player != null)
						{
							GameObject chipHeapGO = GameObject.Instantiate(chipHeapPrefab, Vector3.zero, Quaternion.identity) as GameObject;
							chipHeapGO.transform.SetParent(this.gameObject.transform, false);
							chipHeapGO.transform.localPosition = Vector3.zero + chipPot.gameObject.transform.localPosition + tableChipPotContainer.transform.localPosition;
							chipHeapGO.transform.localScale = new Vector3(1,1,1);
							chipHeapGO.transform.localEulerAngles = Vector3.zero;
							chipHeapGO.GetComponent<ChipHeap>().TweenToParent(player.transform, 0.4f, null);
							if (bPlaySound)
							{
								bPlaySound = false;
								PlaySound("chipfly");
							}
						}
					}
				}
				chipPot.gameObject.SetActive(false);
			}
			
			yield return new WaitForSeconds(1);
			
			onGameFinishDone();
		}
		
		/// <summary>
		/// Darkens both hole cards of every seat holding cards, then lifts the shade from the
		/// winner's hole cards and the board cards in the best combination. If the winner's
		/// combination uses their first hole card and three board cards, those four stay lit and
		/// the rest stay dark.
		/// </summary>
		void maskCardByCombination(long uin)
		{
			PlayerData playerData = TableModel.instance.GetPlayerDataByUin(uin);
			if (playerData != null && playerData.pokerCards.Count > 0)
			{
				List<int> combination;
				List<int> cards = new List<int>();
				cards.Add(playerData.pokerCards[0]);
				cards.Add(playerData.pokerCards[1]);
				TableModel.instance.GetPokerCardsType(cards, out combination);
				
				for (int i = 0; i < players.Length; i++)
				{
					if (players[i].gameObject.activeSelf)
					{
						PlayerData data = GetPlayerDataByViewId(i);
						if (data != null && data.pokerCards.Count > 0)
						{
							players[i].pokerCardGroup.showShadeCardByIndex(0, true);
							players[i].pokerCardGroup.showShadeCardByIndex(1, true);
						}
					}
				}
				Player wonPlayer = GetPlayerByUin(uin);
				
				// 组合中card标红
				for (int i = 0; i < 2; i++)
				{
					if (combination.Contains(playerData.pokerCards[i]))
					{
						wonPlayer.pokerCardGroup.showShadeCardByIndex(i, false);
					} else {
						wonPlayer.pokerCardGroup.showShadeCardByIndex(i, true);
					}
				}
				
				for (int i = 0; i < TableModel.instance.publicCards.Count; i++)
				{
					if (combination.Contains(TableModel.instance.publicCards[i]))
					{
						publicCardsView.showShadeCardByIndex(i,false);
					} else {
						publicCardsView.showShadeCardByIndex(i,true);
					}
				}
			}
		}
		
		/// <summary>
		/// Pops the win amount 60 units above the seat, including a zero amount; negative amounts
		/// show nothing.
		/// </summary>
		void onAnimateScore(long uin)
		{
			PlayerData data = TableModel.instance.GetPlayerDataByUin(uin);
			
			Player player = GetPlayerByUin(uin);
			if (data != null && player != null && data.winScroe >= 0)
			{
				GameObject winText = GameObject.Instantiate(winTextPrefab, Vector3.zero, Quaternion.identity) as GameObject;
				winText.transform.SetParent(player.transform.parent.gameObject.transform, false);
				winText.transform.localPosition = new Vector3(0,60,0);
				winText.transform.localScale = new Vector3(1,1,1);
				winText.transform.localEulerAngles = Vector3.zero;
				winText.GetComponent<WinText>().SetMoney(data.winScroe);
			}
		}
		
		/// <summary>
		/// Runs after the payout. A pending 1100 kick fires now instead of waiting for its timer.
		/// Seats, eyes, board and pots are reset, but fold labels survive. A replay returns to the
		/// replay record panel; live play asks for the next game when seated and releases the lock
		/// with Unlock(0).
		/// </summary>
		void onGameFinishDone()
		{
			// 本局结结束啦
			if (mPlayerKickTimer != 0)
			{
				TimerManager.instance.ClearTimeout(mPlayerKickTimer);
				mPlayerKickTimer = 0;
				GameOver(1100);
			}
			
			for (int i = 0; i < players.Length; i++)
			{
				players[i].CloseWinFrame();
				players[i].pokerCardGroup.CleanCard();
			}
			
			mShowLeftBtn.gameObject.SetActive(false);
			mShowRightBtn.gameObject.SetActive(false);
			mLeftEye.gameObject.SetActive(false);
			mRightEye.gameObject.SetActive(false);
			
			for (int i = 0; i < players.Length; i++)
			{
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(ViewIdToSeatId(i));
				players[i].UpdateView(data);
				
				// Slot 0 is the local seat; running out of chips there opens the shop unless it is
				// already showing.
				if (i == 0 && data != null)
				{
					if (TableModel.instance.mySeatId != -1 && data.totalChip <= 0 && !ShopInPlayPanel.bIsShow)
					{
						ShowBoxInPlayScene(SHOP_PANEL);
					}
				}
				if (players[i].GetPlayerAction() != PlayerAction.Fold)
				{
					players[i].SetAction(PlayerAction.None);
				}
			}
			
			publicCardsView.ClearCard();
			tableChipPotContainer.ClearTotalTableChip();
			
			TableModel.instance.vecPots.Clear();
			tablePotText.text = "0";
			
			if (ReplayManager.Instance.IsPlayReplay)
			{
				TableModel.instance.ResetData();
				ReplayManager.Instance.IsPlayReplay = false;
				ReplayManager.Instance.ReplayData = null;
				MainScene.NeedShowPanel = "Career/ReplayRecordPanel";
				SceneManager.instance.GotoScene("MainScen_ugui");
			} else {
				if(TableModel.instance.mySeatId != -1)
				{
					TableModel.instance.RequestUserStartGame();
				}
				TableModel.instance.Unlock(0);
			}
		}
		
		/// <summary>
		/// Called after each hand; at three in a row the counter is only reset and logged.
		/// </summary>
		void UpdateLookOnCount()
		{
			PlayerData data = TableModel.instance.GetMyPlayerData();
			if (data != null && data.isLookOn && data.totalChip < TableModel.instance.bigBlindBet) {
				lookOnCount ++;
			} else {
				lookOnCount = 0;
			}
			
			if (lookOnCount >= 3)
			{
				TKLog.Debug("server process client not need do");
				lookOnCount = 0;
			}
		}
		
		/// <summary>
		/// Clears the slot and, if the local player has no seat, offers it with a sit-down button.
		/// </summary>
		void OnPlayerLeave(long uin,int seatId)
		{
			Player player = GetPlayerBySeatId(seatId);
			if (player != null)
			{
				player.Leave();
			}
			if (TableModel.instance.mySeatId == -1 && player != null)
			{
				sitDownBtns[player.viewId].gameObject.SetActive(true);
			}
		}
		
		/// <summary>
		/// The slot is cleared before the full refresh so a newcomer does not inherit the last
		/// occupant's cards or labels.
		/// </summary>
		void OnPlayerAdd(int seatId)
		{
			Player player = GetPlayerBySeatId(seatId);
			if (player != null)
			{
				player.clear();
			}
			UpdatePlayerViews();
			PlaySound("goin");
		}
		
		void OnUserEnterGame(int seatId)
		{
			Player player = GetPlayerBySeatId(seatId);
			if (player != null)
				player.UpdateView(TableModel.instance.GetPlayerDataBySeatId(seatId));
		}
		
		/// <summary>
		/// Resets every seat, the board and the pot, hides eye controls, and redraws seats from the
		/// model; most round and snapshot handlers start with it.
		/// </summary>
		void onClearTable()
		{
			for (int i = 0; i < players.Length; i++)
			{
				players[i].clear();
			}
			UpdatePlayerViews();
			publicCardsView.ClearCard();
			tableChipPotContainer.ClearTotalTableChip();
			UpdateTableTotalChip();
			mShowLeftBtn.gameObject.SetActive(false);
			mShowRightBtn.gameObject.SetActive(false);
			mLeftEye.gameObject.SetActive(false);
			mRightEye.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// Rebuilds a running hand from the model snapshot. If a pause was recorded and the round
		/// or hand id has changed, queued pre-actions belong to an old state and are cancelled; the
		/// pause record is then cleared either way.
		/// </summary>
		void OnViewInfo()
		{
			onClearTable();
			
			if (pauseRoundID != 0)
			{
				if (TableModel.instance.actioningRound != pauseActionRoundID
					|| TableModel.instance.m_gameRoundID != pauseRoundID)
				{
					//如果本次view的不是正常游戏的后台数据，比如换新牌局了，把上局的pre操作清空
					playActionBar.CancelPreOperating();
				}
			}
			pauseRoundID = 0;
			pauseActionRoundID = EActioningRound.ANTE_ROUND;
			
			UpdatePlayerViews();
			UpdateDealerPosition();
			UpdateTableTotalChip();
			
			UpdateThinkerView();
			
			for (int i = 0; i < players.Length; i++)
			{
				PlayerData data = TableModel.instance.GetPlayerDataBySeatId(ViewIdToSeatId(i));
				if (data != null)
				{
					// 简单来说就是要显示正确的牌背 以及 操作状态
					TKLog.Debug("viewInfo in "+data.seatId+" "+ data.lastActionCmdId);
					// Restores each seat's action label and bet chips; playing seats get their
					// cards back, face up for the local player with eye buttons, face down for
					// others who have not folded, using a fixed placeholder value when the
					// snapshot has no cards for that seat.
					players[i].SetAction((MiniGameProtoTexas.CmdType)data.lastActionCmdId);
					if (data.betChip != 0)
					{
						players[i].resumeChipPot();
					}
					
					if (!data.isLookOn)
					{
						if (data.seatId == TableModel.instance.mySeatId)
						{
							if (data.pokerCards != null && data.pokerCards.Count > 0)
							{
								PokerCard card1 = players[i].pokerCardGroup.AddCard((short)data.pokerCards[0],0);
								PokerCard card2 = players[i].pokerCardGroup.AddCard((short)data.pokerCards[1],1);
								card1.Uncover();
								card2.Uncover();
								mShowLeftBtn.gameObject.SetActive(true);
								mShowRightBtn.gameObject.SetActive(true);
								UpdateSelftCardType();
							}
						} else {
							if (players[i].GetPlayerAction() != PlayerAction.Fold)
							{
								PokerCard card1 = players[i].pokerCardGroup.AddCard((short)(data.pokerCards.Count > 0?data.pokerCards[0] :10),0);
								PokerCard card2 = players[i].pokerCardGroup.AddCard((short)(data.pokerCards.Count > 0?data.pokerCards[1] :10),1);
								card1.Cover();
								card2.Cover();
							}
						}
					}
				}
			}
			publicCardsView.ShowCards(TableModel.instance.publicCards);
		}
		
		/// <summary>
		/// The self-win banner and sound appear only when the local uin is among the winners with a
		/// positive score; fCallback always runs right away.
		/// </summary>
		void PlayWinnerAnimations(List<long> vecWinners, TKCallback.FunVoid fCallback)
		{
			PlayerData data = TableModel.instance.GetPlayerDataByUin(LoginModel.instance.uin);
			if (vecWinners.Contains(LoginModel.instance.uin) && data != null && data.winScroe > 0)
			{
				GameObject selfWinner = GameObject.Instantiate(selfWinnerPrefab, new Vector3(0,0,0), Quaternion.identity) as GameObject;
				selfWinner.transform.SetParent(this.gameObject.transform, false);
				selfWinner.transform.localPosition = new Vector3(0,0,0);
				selfWinner.transform.localScale = new Vector3(1,1,1);
				selfWinner.transform.localEulerAngles = new Vector3(0,0,0);
				PlaySound("ying");
			}
			
			if (fCallback != null)
			{
				fCallback();
			}
		}
		
		/// <summary>
		/// When the betting round is over, each seat holding bets sweeps them to the pot and the
		/// first finished sweep refreshes and releases the 0.4 s lock, guarded by isNotifyCallback;
		/// with no bets the lock is released at once. Returns true only when chips were moved.
		/// </summary>
		bool CheckBettingRoundFinish()
		{
			UpdateThinkerView();
			if (!TableModel.instance.isRoundGoing)
			{
				TKLog.Debug("RoundEnd...");
				bool isNotifyCallback = false;
				bool hasBetChip = false;
				TableModel.instance.LockMSGID(0.4f);
				for (int i = 0; i < players.Length; i++)
				{
					if (players[i].gameObject.activeSelf)
					{
						if (players[i].HasBetChip())
						{
							PlaySound("chipfly");
							hasBetChip = true;
							players[i].MoveBetChipTo(tableChipPotContainer.transform, ()=>{
								if (!isNotifyCallback) {
									isNotifyCallback = true;
									UpdateTableTotalChip();
									UpdatePlayerViews();
									TableModel.instance.Unlock(0.4f);
								}
							});
						}
					}
				}
				if (! hasBetChip)
				{
					TableModel.instance.Unlock(0.4f);
				}
				TKLog.Debug("hasBetChip=" + hasBetChip);
				return hasBetChip;
			}
			TKLog.Debug("RoundGoing...");
			return false;
		}
		
		/// <summary>
		/// Each call creates a new sound object from the prefab and starts the named clip on it.
		/// </summary>
		public void PlaySound(string str)
		{
			GameObject play = GameObject.Instantiate(soundplayprefab) as GameObject;
			play.transform.GetComponent<TelroNorPlaySound>().PlaySound(str);
		}
		
		/// <summary>
		/// Updates the local seat before the server replies: the bet is written into the local data
		/// and animated. If that leaves no chips the action is sent as all-in, otherwise as a raise
		/// of money.
		/// </summary>
		public void PlayerBet(long money)
		{
			timeOutCount = 0;
			Player player = players[0];
			player.StopCountDown();
			
			PlayerData data = TableModel.instance.GetMyPlayerData();
			TKLog.Debug("" + data.totalChip + " " + money + " " + data.betChip);
			
            data.SetBetChip(money);
			player.UpdateView(TableModel.instance.GetMyPlayerData());
			TKLog.Debug("" + data.totalChip +" "+ data.betChip);
			player.AddChip(money, ()=>{
				UpdateTableTotalChip();
			});
			player.SetAction(PlayerAction.Bet);
			
			if (data.totalChip <= 0)
			{
				player.SetAction(PlayerAction.ALLIN);
				if (TableModel.instance.isMan(TableModel.instance.mySeatId))
				{
					PlaySound("allin_boy");
				} else {
					PlaySound("allin_girl");
				}
				TableModel.instance.RequestAllin();
			} else {
				PlaySound("chip");
				if (TableModel.instance.isMan(TableModel.instance.mySeatId))
				{
					PlaySound("raise_boy");
				} else {
					PlaySound("raise_girl");
				}
				TableModel.instance.RequestRaise(money);
			}
			
			playActionBar.gameObject.SetActive(false);
			
		}
		/// <summary>
		/// A timeout check keeps the timeout count, so only manual checks reset it.
		/// </summary>
		public void PlayerCheck(bool isTimeOut = false)
		{
            if (!isTimeOut)
			{
				timeOutCount = 0;
			}
			
			Player player = players[0];
			player.SetAction(PlayerAction.Check);
			PlaySound("dongdong");
			TableModel.instance.RequestCheck();
			
			playActionBar.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// Two timeout folds in a row stand the player up to viewing and reset the count; the fold
		/// request is still sent afterwards.
		/// </summary>
		public void PlayerFold(bool isTimeOut = false)
		{
			if(isTimeOut)
		   	{
		   		timeOutCount ++;
		   	}
			Player player = players[0];
			player.SetAction(PlayerAction.Fold);
			player.StopCountDown();
			
			//超时弃牌两次，就断开gameserver连接，进入站起状态
			if (timeOutCount >= 2)
			{
				TKLog.Debug("because twice timeout , client send standup2view");
				PlayerStandUp2View();
				timeOutCount = 0;
				InfoPanel.ShowInfoPanel(LGame.GAME_TIMEOUT_STANPUP2VIEW_TIPS,1);
			}
			
			if (TableModel.instance.isMan(TableModel.instance.mySeatId))
			{
				PlaySound("fold_boy");
			} else {
				PlaySound("fold_girl");
			}
			TableModel.instance.RequestFold();
			playActionBar.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// If the amount to call is at least the remaining stack, the whole stack goes in as
		/// all-in: calling 500 with 300 left bets 300. Otherwise the bet is set to the round's call
		/// amount and a normal call is sent.
		/// </summary>
		public void PlayerCall()
		{
            timeOutCount = 0;
			Player player = players[0];
			player.StopCountDown();
			
			PlayerData data = TableModel.instance.GetMyPlayerData();
			
			//思考时
			//当前下注金额大于等于可用筹码，即allin
			if (TableModel.instance.GetMyCallAmount() >= data.totalChip)
			{
				data.AddBetChip(data.totalChip);
				player.UpdateView(data);
				player.SetAction(PlayerAction.ALLIN);
				if (TableModel.instance.isMan(TableModel.instance.mySeatId))
				{
					PlaySound("allin_boy");
				} else {
					PlaySound("allin_girl");
				}
                player.AddChip(data.betChip, ()=>{
					UpdateTableTotalChip();
				});
				TableModel.instance.RequestAllin();
			} else {
				//正常call
				data.SetBetChip(TableModel.instance.nCurrentRoundCallAmount);
				player.UpdateView(data);
				player.SetAction(PlayerAction.Call);
                player.AddChip(data.betChip, ()=>{
					UpdateTableTotalChip();
				});
				PlaySound("chip");
				if (TableModel.instance.isMan(TableModel.instance.mySeatId))
				{
					PlaySound("call_boy");
				} else {
					PlaySound("call_girl");
				}
				TableModel.instance.RequestCall();
			}
			playActionBar.gameObject.SetActive(false);
		}
		
		/// <summary>
		/// Only while seated: the local data is marked as folded so hand-end logic treats the
		/// player as out, replay data is dropped, and the busy overlay stays until OnStandUp2View
		/// closes it.
		/// </summary>
		public void PlayerStandUp2View()
		{
			if (TableModel.instance.IsInTable())
			{
				mShowLeftBtn.gameObject.SetActive(false);
				mShowRightBtn.gameObject.SetActive(false);
				mLeftEye.gameObject.SetActive(false);
				mRightEye.gameObject.SetActive(false);
				PlayerData data = TableModel.instance.GetMyPlayerData();
				if (data != null)
				{
					data.lastActionCmdId = (int)MiniGameProtoTexas.CmdType.CMD_REQUEST_FOLD;
				}
				ReplayManager.Instance.Clear();
				TableModel.instance.RequestStandUp2View();
				BusyAnimation.ShowBusy();
				playActionBar.gameObject.SetActive(false);
			}
		}
		
		/// <summary>
		/// Only one speaker icon shows at a time. Seated speakers light their seat; viewers appear
		/// in the viewer strip; an unknown uin is logged and the message is not stored. Stored
		/// entries use chat type 1, against 0 for text.
		/// </summary>
		void OnPlayVoiceMsg(THistoryMsg tTHistoryMsg)
		{
			for (int i = 0; i < players.Length; i++)
			{
				players[i].voiceSpeaker.SetActive(false);
			}
			
			Player player = GetPlayerByUin(tTHistoryMsg.mUin);
			if (player == null)
			{
				PlayerData tPlayerData = TableModel.instance.GetPlayerDataInViewListByUin(tTHistoryMsg.mUin);
				if (tPlayerData == null)
				{
					TKLog.Debug("不知道是谁在说话："+tTHistoryMsg.mUin);
					return;
				}
				TKLog.Debug("旁观者说话：" + tPlayerData.name);
				speakerInView.showSpeaker(tPlayerData.name,tPlayerData.uin.ToString());
			} else {
				player.voiceSpeaker.SetActive(true);
			}
			
			PlayerData tPlayerData2 = TableModel.instance.GetPlayerDataByUin(tTHistoryMsg.mUin);
			if (tPlayerData2 == null)
			{
				tPlayerData2 = TableModel.instance.GetPlayerDataInViewListByUin(tTHistoryMsg.mUin);
			}
			if (tPlayerData2 != null)
			{
				tTHistoryMsg.mChatType = 1;
				tTHistoryMsg.mNickName = tPlayerData2.name;
				tTHistoryMsg.mFaceUrl = tPlayerData2.headUrl;
				ChatModel.instance.addHistoryMsg(tTHistoryMsg);
			}
		}
    	
		/// <summary>
		/// Clears every seat's speaker icon and the viewer strip, whichever uin finished.
		/// </summary>
		void OnPlayFinishVoiceMsg(long lUin)
		{
			for (int i = 0; i < players.Length; i++)
			{
				players[i].voiceSpeaker.SetActive(false);
			}
			
			speakerInView.Close();
		}
    	
		/// <summary>
		/// Records that a pre-operation is outstanding so a resume from background can cancel it.
		/// </summary>
		public void sendPreOperationRequest(int operationType, long uChip)
    	{
    		TableModel.instance.sendPreOperationRequest(operationType, uChip);
    		m_hasSendPreOperationRequest = true;
    	}
    	
    	void OnApplicationPause(bool isPause)
		{
			TKLog.Debug("PlayScene OnApplicationPause isPause=" + isPause);
			// Replays and kicked sessions skip all pause handling.
			if (ReplayManager.Instance.IsPlayReplay
    			|| bKicked)
			{
				return;
			}
    		
			if (isPause)
			{
				pauseTime = TKUtils.GetTimestamp(DateTime.Now);
				pauseRoundID = TableModel.instance.m_gameRoundID;
				pauseActionRoundID = TableModel.instance.actioningRound;
			} else {
				if (m_hasSendPreOperationRequest)
				{
					//最小化应用时，可能预操作请求成功但是收到通知消息，不能executePreOperation(),这里发送取消预操作请求
					//OnBackToForeGround时如果已经不是我的回合了，再继续应答服务器也是不生效的
					//如果弹窗请求存在滞后：按杀后台前发送的弹窗请求可能在回到前台后才收到，此时execute会出错
					m_hasSendPreOperationRequest = false;
					TableModel.instance.sendCanclePreOperationRequest();
				}
			}
			
			// Away for more than 5000 ms, for example 8 s, cancels pre-actions and asks for a
			// fresh snapshot, which OnViewInfo checks against the recorded round ids; a 3 s
			// absence keeps the current view.
			if (!isPause)
			{
				long timeDif = TKUtils.GetTimestamp(DateTime.Now) - pauseTime;
				if (timeDif > 5000)
				{
					playActionBar.CancelPreOperating();
					TableModel.instance.RequestViewInfoToSync();
					ReplayManager.Instance.Clear();
				}
				
			}
		}
	}
}
