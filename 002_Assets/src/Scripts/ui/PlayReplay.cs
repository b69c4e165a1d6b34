/*
 * Plays back a recorded hand by firing its stored protocol messages as the same MSGID events that
 * live play uses, timed by a clock that advances only while not paused. StartReplay seeds the
 * table from the recorded sit-down and places flop, turn and river jump buttons along the progress
 * bar. Update then fires at most one entry of vecIndexInfoList per frame once its offset has
 * passed. SkipToTurnData moves both the cursor infoIndex and the clock to a street.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using MiniGameClientProto;
using IxlaRio;
using System.Collections.Generic;

namespace TelroNor
{
	public class PlayReplay : MonoBehaviour
	{
		public RectTransform		progressBar;
		public Button				playButton;
		public Button				pauseButton;
		public Button				startReplayButton;
		public Button 				flopButton;
		public Button 				turnButton;
		public Button 				riverButton;
		public Button 				returnBtn;
		public GameObject			progressBarPoint;

		private bool				_isReplay;
		public  bool 				_isPause;
		private TPlaybackData		_playBackData;
		/// <summary>
		/// Index of the last fired entry in vecIndexInfoList, where -1 means none has fired yet.
		/// </summary>
		private int 				infoIndex = -1;
		private long 				startGame;
		/// <summary>
		/// Offsets of the first three streets, filled by AdjustmentButtonPosition and read by
		/// SkipToTurnData.
		/// </summary>
		private long[] 				turnTimes = new long[3];
		/// <summary>
		/// Elapsed replay seconds, multiplied by 1000 when compared with entry offsets.
		/// </summary>
		private float 				pastTime;
		private long   				replayTime;

		/// <summary>
		/// If there is no data, this shows a message and returns to the main scene when it closes.
		/// Otherwise it fires the recorded sit-down as MSGID_SITDOWN to build the table and shows
		/// one jump button per recorded street, up to three.
		/// </summary>
		public void StartReplay()
		{
			_isReplay = true;
			_playBackData = ReplayManager.Instance.ReplayData;
			pastTime = 0;
			startGame = TKUtils.GetTimestamp(System.DateTime.Now);
			if(_playBackData == null)
			{
				_isReplay = false;
				InfoPanel.ShowInfoPanel("牌局不存在，请返回",1,0,true,(flag,isTimeOut)=>{
					IxlaRio.SceneManager.instance.GotoScene("MainScen_ugui");
				});
			}
			else
			{
				TableModel.instance.actionDuration = _playBackData.actionCountDown;
				TKLog.Debug(ProtoUtil.JceStructToString(ReplayManager.Instance.ReplayData));
				replayTime = _playBackData.endTime - _playBackData.startTime;
				byte[] bytes = ProtoUtil.JceStructToBytes(_playBackData.tMsgResponseSitDown);
				EventDispatcherManager.instance.FireEvent<MSGID>(MSGID.MSGID_SITDOWN, bytes);

				this.flopButton.gameObject.SetActive(_playBackData.vecTGameTurnData.Count > 0);
				this.turnButton.gameObject.SetActive(_playBackData.vecTGameTurnData.Count > 1);
				this.riverButton.gameObject.SetActive(_playBackData.vecTGameTurnData.Count > 2);
				AdjustmentButtonPosition();
			}

		}

		/// <summary>
		/// Places the start button 100 units in from the left, with a track of screenWidth - 200 to
		/// its right. Each street button sits at offsetTime / replayTime along the track, using the
		/// entry just before the street's base index, clamped to 0. With a width of 1280, an offset
		/// of 3000 and a replayTime of 12000, the button lands at -540 + 1080 × 0.25 = -270.
		/// </summary>
		private void AdjustmentButtonPosition()
		{
			var startBut = startReplayButton.gameObject.GetComponent<RectTransform>();
			startBut.localPosition= new Vector3(-(AppConfig.screenWidth/2 - 100), startBut.localPosition.y);

			float totalWidth = AppConfig.screenWidth - 100 - 100;

			var buttons = new Button[]{flopButton,turnButton,riverButton};
			int length = Mathf.Min(3, _playBackData.vecTGameTurnData.Count);
			for(int i = 0; i < length; i++)
			{
				var node = _playBackData.vecTGameTurnData[i];
				int index = node.iBaseIndex - 1;
				if(index < 0)
				{
					index = 0;
				}
				var offsetData = _playBackData.vecIndexInfoList[index];

				buttons[i].transform.localPosition = new Vector3(startBut.localPosition.x + totalWidth * offsetData.offsetTime / replayTime,
				                                                       startBut.localPosition.y);

				turnTimes[i] = offsetData.offsetTime;

			}
		}

		void Start()
		{
			flopButton.onClick.AddListener(() => {
				SkipToTurnData(0);
			});
			turnButton.onClick.AddListener(() => {
				SkipToTurnData(1);
			});
			riverButton.onClick.AddListener(() => {
				SkipToTurnData(2);
			});
			// Unhooks table events, clears the model and replay data, asks the main scene to open
			// the replay record panel, and restores the sleep timeout.
			returnBtn.onClick.AddListener(() => {
				PlayScene.instance.InitTableModelEvent(false);
				TableModel.instance.ResetData();
				ReplayManager.Instance.Clear();
				MainScene.NeedShowPanel = "Career/ReplayRecordPanel";
				GameSystem.instance.sceneManager.GotoScene("MainScen_ugui");
				Screen.sleepTimeout = SleepTimeout.SystemSetting;
			});

			startReplayButton.onClick.AddListener(()=>{
				// A restart is allowed only once playback is past its first entries and a round is
				// running. The cursor is reset so playback begins again from the first entry.
				if(infoIndex > 1 && TableModel.instance.isRoundGoing)
				{
					infoIndex = -1;
					StartReplay();
				}
			});

			playButton.onClick.AddListener(()=> {
				_isPause = false;
				pauseButton.gameObject.SetActive(true);
				playButton.gameObject.SetActive(false);
				EventDispatcherManager.instance.FireEvent<IxlaRio.ModelEvent>(IxlaRio.ModelEvent.onPlayRecordResume);
			});
			pauseButton.onClick.AddListener(()=> {
				_isPause = true;
				playButton.gameObject.SetActive(true);
				pauseButton.gameObject.SetActive(false);
				EventDispatcherManager.instance.FireEvent<IxlaRio.ModelEvent>(IxlaRio.ModelEvent.onPlayRecordPause);
			});
		}

		/// <summary>
		/// infoIndex is advanced ahead of time and stepped back if that entry's time has not yet
		/// come, so a backlog drains one entry per frame. The bar's right offset runs from
		/// -(screenWidth - 100) at the start to -100 at the end, with ratio capped at 1.
		/// </summary>
		void Update()
		{
			if(_isReplay && !_isPause)
			{
				pastTime += Time.deltaTime;
				infoIndex ++;
				var width = (AppConfig.screenWidth - 100) - 100;
				float ratio = (pastTime * 1000) / replayTime;
				if(ratio >= 1)
				{
					ratio = 1;
				}
				progressBar.offsetMax = new Vector2(-(AppConfig.screenWidth - 100 - ratio * width), progressBar.offsetMax.y);
				if(_playBackData.vecIndexInfoList.Count > infoIndex)
				{
					IndexInfo info = _playBackData.vecIndexInfoList[infoIndex];
					if(info.offsetTime <= pastTime * 1000)
					{
						TKLog.Debug ("play back ing");
						// info.index selects the list to read: 1 for game events, 2 for a room
						// event wrapped alone in a new push, and 0 for a stand-up. vecIndex picks
						// the item within that list.
						if(info.index == 1)
						{
							TMsgPushGameEvent push = _playBackData.vecGameEventList[info.vecIndex];
							EventDispatcherManager.instance.FireEvent<MSGID>
								(MSGID.MSGID_PUSH_GAMEEVENT, ProtoUtil.JceStructToBytes(push));
						}
						else if(info.index == 2)
						{
							TRoomEvent roomEvent = _playBackData.vecRoomEventList[info.vecIndex];
							TMsgPushRoomEvent push = new TMsgPushRoomEvent();
							push.vecRoomEvent = new List<TRoomEvent>();
							push.vecRoomEvent.Add(roomEvent);
							EventDispatcherManager.instance.FireEvent<MSGID>
								(MSGID.MSGID_PUSH_ROOMEVENT, ProtoUtil.JceStructToBytes(push));
						}
						else if(info.index == 0)
						{
							TMsgResponseStandUp2View standUp2View = _playBackData.vecStandUp2ViewList[info.vecIndex];
							EventDispatcherManager.instance.FireEvent<MSGID>
								(MSGID.MSGID_STANDUP2VIEW, ProtoUtil.JceStructToBytes(standUp2View));
						}
						else if(info.index == 4)
						{
							TMsgResponseSitDown sitDown = _playBackData.vecTMsgResponseSitDown[info.vecIndex];
						}
					}
					else
					{
						infoIndex --;
					}
				}
			}
		}

		/// <summary>
		/// Does nothing if the cursor already sits just before the street's base index. Otherwise
		/// it fires the street's tViewInfo as a game event and moves the cursor and clock, so
		/// Update continues from that street's entries.
		/// </summary>
		private void SkipToTurnData(int index)
		{
			var node = _playBackData.vecTGameTurnData[index];
			if(node == null)
			{
				TKLog.Debug ("no round in this replay!");
				return;
			}
			TKLog.Debug("infoIndex:" + infoIndex + " turnIndex:" + node.iBaseIndex);
			if(infoIndex == node.iBaseIndex -1)
			{
				TKLog.Debug ("is in this turn!");
				return;
			}
			EventDispatcherManager.instance.FireEvent<MSGID>(MSGID.MSGID_PUSH_GAMEEVENT, ProtoUtil.JceStructToBytes(node.tViewInfo));
			infoIndex = node.iBaseIndex - 1;
			pastTime = turnTimes[index] / 1000f;
		}
	}
}
