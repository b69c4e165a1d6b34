/*
 * Records one hand at a time as a TPlaybackData, writes each finished hand to its own file, and
 * keeps a per-user summary list of saved hands in a second file. StartRecordBoard opens a
 * recording by setting startTime and logging the game-start message. The Add methods then append
 * messages to typed lists, and all except AddTGameTurnData also append an entry to
 * vecIndexInfoList that orders them in time. EndRecord writes the hand, appends its summary to the
 * TFileInfo list and saves that list too. A startTime of 0 means no recording is open, and the Add
 * methods ignore calls then or while IsPlayReplay is true.
 */
using System.Linq;
using IxlaRio;
using Wup.Jce;
using System;
using MiniGameProtoTexas;
using MiniGameClientProto;
using System.IO;
using System.Collections.Generic;

namespace TelroNor
{
    public class ReplayManager
    {
        /// <summary>
        /// Used in two ways: as the largest gap kept between two consecutive offsetTime values, and
        /// as the most entries the saved file list keeps when it grows one entry at a time.
        /// </summary>
        public const int SAVE_COUNT = 1000;

        private const string RecordFileInfoName = "recordFileInfo";
        public const string ReplayPath = "replay";

        private MiniGameClientProto.TPlaybackData _currRecordData;
        /// <summary>
        /// Total time cut out of long pauses so far in this hand. It is subtracted from every later
        /// offset so a replay does not sit through the pause.
        /// </summary>
        private long _skippedTime;

        private string _currFileName;
        private MiniGameClientProto.TFileInfo _tFileInfo;

        private ReplayManager()
        {
        }

        private static ReplayManager _instance;
        /// <summary>
        /// Created on first access; the private constructor keeps other code from creating more
        /// instances.
        /// </summary>
        public static ReplayManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ReplayManager();
                }
                return _instance;
            }
        }

        private bool _isPlayReplay;
        public bool IsPlayReplay
        {
            get { return _isPlayReplay; }
            set { _isPlayReplay = value; }
        }

        private MiniGameClientProto.TPlaybackData _replayData;
        public MiniGameClientProto.TPlaybackData ReplayData
        {
            get { return _replayData; }
            set { _replayData = value; }
        }

        /// <summary>
        /// Loads the list from disk for the logged-in user the first time it is read.
        /// </summary>
        public MiniGameClientProto.TFileInfo ReplayFileInfo
        {
            get
            {
                if (_tFileInfo == null)
                {
                    LoadTFileInfo(LoginModel.instance.uin.ToString());
                }
                return _tFileInfo;
            }
        }

        /// <summary>
        /// Always starts from a fresh empty list, so a missing file leaves an empty list rather
        /// than null. The folder comes from the logged-in uin, while the file name uses the uin
        /// argument.
        /// </summary>
        public void LoadTFileInfo(string uin)
        {
            _tFileInfo = new MiniGameClientProto.TFileInfo();
            _tFileInfo.vecFileInfo = new List<TInfoData>();
            if (File.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + RecordFileInfoName + uin + ".rep"))//有回放文件才读
            {
                byte[] data = File.ReadAllBytes(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + RecordFileInfoName + uin + ".rep");
                ProtoUtil.BytesToJceStruct(data, _tFileInfo);
            }
        }

        /// <summary>
        /// Reuses one TPlaybackData across hands. The first call creates it with empty lists, and
        /// later calls empty those lists through Clear. In both cases startTime is set afterwards,
        /// which is what opens recording for the Add methods.
        /// </summary>
        public void StartRecordBoard(MiniGameProtoTexas.TCMD_NOTIFY_GAME_START tNotifyGameStart)
        {
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            if (_currRecordData == null)
            {
                _currRecordData = new TPlaybackData();
                _currRecordData.gameversion = 40050;
                _currRecordData.actionCountDown = TableModel.instance.actionDuration;

                _currRecordData.vecIndexInfoList = new List<IndexInfo>();
                _currRecordData.vecGameEventList = new List<TMsgPushGameEvent>();
                _currRecordData.vecRoomEventList = new List<TRoomEvent>();
                _currRecordData.vecStandUp2ViewList = new List<TMsgResponseStandUp2View>();
                _currRecordData.vecTGameTurnData = new List<TGameTurnData>();
                _currRecordData.vecTMsgResponseSitDown = new List<TMsgResponseSitDown>();
                _currRecordData.vecTShowPrivateCardsData = new List<TCMD_NOTIFY_SHOW_PRIVATECARDS>();
            }
            else
            {
                Clear();
            }
            _currRecordData.gameType = 0;
            _currRecordData.startTime = TKUtils.GetTimestamp(DateTime.Now);
            // A new hand starts with no compressed time, so offsets restart from the fresh
            // startTime.
            _skippedTime = 0;
            // Snapshot of room settings and seated players at the start of the hand.
            _currRecordData.tMsgResponseSitDown = CreateTMsgResponseSitDown();

            // The start notification is serialized into an SoMsg tagged PushStartGame, and that
            // SoMsg is serialized again into strData. CreateViewInfo uses the same nesting.
            TMsgPushGameEvent startRecordEvent = new TMsgPushGameEvent();

            startRecordEvent.nRoomId = TableModel.instance.roomId;
            startRecordEvent.nTableId = TableModel.instance.tableId;
            SoMsg startRecordSo = new SoMsg();
            startRecordSo.nCmd = (byte)MiniGameProtoTexas.EventCode.PushStartGame;
            byte[] bytes = ProtoUtil.JceStructToBytes(tNotifyGameStart);
            startRecordSo.vecMsgData = bytes.ToList<byte>();
            byte[] soBytes = ProtoUtil.JceStructToBytes(startRecordSo);
            startRecordEvent.strData = soBytes.ToList<byte>();

            // This runs after startTime is set, so the guards in AddTMsgPushGameEvent pass and
            // this event gets an offset near 0.
            AddTMsgPushGameEvent(startRecordEvent);
        }

        /// <summary>
        /// Each index entry names its list through index (1 here; 2 for room events, 0 for
        /// stand-up, 4 for sit-down). vecIndex is the message's position in that list, read as
        /// Count before the add.
        /// </summary>
        public void AddTMsgPushGameEvent(MiniGameClientProto.TMsgPushGameEvent gameEvent)
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            TKLog.Debug("gameEvent had add~");
            IndexInfo indexInfo = new IndexInfo();
            indexInfo.index = 1;
            indexInfo.vecIndex = _currRecordData.vecGameEventList.Count;
            // Offset is the elapsed time since startTime minus the time already cut from earlier
            // pauses.
            indexInfo.offsetTime = (int)(TKUtils.GetTimestamp(DateTime.Now) - _currRecordData.startTime - _skippedTime);
            if (_currRecordData.vecIndexInfoList.Count > 0)
            {
                IndexInfo preIndexInfo = _currRecordData.vecIndexInfoList[_currRecordData.vecIndexInfoList.Count - 1];
                // Long pauses are capped. For example, with a previous offset of 5000 and a raw
                // offset of 8200, the gap of 3200 exceeds 1000. So _skippedTime grows by 2200, the
                // stored offset becomes 6000, and every later event is shifted back by the same
                // 2200.
                if (indexInfo.offsetTime - preIndexInfo.offsetTime > SAVE_COUNT)
                {
                    _skippedTime += indexInfo.offsetTime - preIndexInfo.offsetTime - SAVE_COUNT;
                    indexInfo.offsetTime = preIndexInfo.offsetTime + SAVE_COUNT;
                }
            }
            _currRecordData.vecIndexInfoList.Add(indexInfo);
            _currRecordData.vecGameEventList.Add(gameEvent);
        }

        /// <summary>
        /// Same guards and pause capping as AddTMsgPushGameEvent, tagging entries with 2 for the
        /// room event list.
        /// </summary>
        public void AddTRoomEvent(MiniGameClientProto.TRoomEvent roomEvent)
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            IndexInfo indexInfo = new IndexInfo();
            indexInfo.index = 2;
            indexInfo.vecIndex = _currRecordData.vecRoomEventList.Count;
            indexInfo.offsetTime = (int)(TKUtils.GetTimestamp(DateTime.Now) - _currRecordData.startTime - _skippedTime);
            if (_currRecordData.vecIndexInfoList.Count > 0)
            {
                IndexInfo preIndexInfo = _currRecordData.vecIndexInfoList[_currRecordData.vecIndexInfoList.Count - 1];
                if (indexInfo.offsetTime - preIndexInfo.offsetTime > SAVE_COUNT)
                {
                    _skippedTime += indexInfo.offsetTime - preIndexInfo.offsetTime - SAVE_COUNT;
                    indexInfo.offsetTime = preIndexInfo.offsetTime + SAVE_COUNT;
                }
            }
            _currRecordData.vecIndexInfoList.Add(indexInfo);
            _currRecordData.vecRoomEventList.Add(roomEvent);
        }

        /// <summary>
        /// Same guards and pause capping as AddTMsgPushGameEvent, tagging entries with 0 for the
        /// stand-up list.
        /// </summary>
        public void AddTMsgResponseStandUp2View(MiniGameClientProto.TMsgResponseStandUp2View standUp2View)
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            IndexInfo indexInfo = new IndexInfo();
            indexInfo.index = 0;
            indexInfo.vecIndex = _currRecordData.vecStandUp2ViewList.Count;
            indexInfo.offsetTime = (int)(TKUtils.GetTimestamp(DateTime.Now) - _currRecordData.startTime - _skippedTime);
            if (_currRecordData.vecIndexInfoList.Count > 0)
            {
                IndexInfo preIndexInfo = _currRecordData.vecIndexInfoList[_currRecordData.vecIndexInfoList.Count - 1];
                if (indexInfo.offsetTime - preIndexInfo.offsetTime > SAVE_COUNT)
                {
                    _skippedTime += indexInfo.offsetTime - preIndexInfo.offsetTime - SAVE_COUNT;
                    indexInfo.offsetTime = preIndexInfo.offsetTime + SAVE_COUNT;
                }
            }
            _currRecordData.vecIndexInfoList.Add(indexInfo);
            _currRecordData.vecStandUp2ViewList.Add(standUp2View);
        }

        /// <summary>
        /// Stores a full table snapshot without adding an index entry. iBaseIndex is the index list
        /// length at that moment, which is the position the next indexed message will take, so the
        /// snapshot is tied to that point in the timeline.
        /// </summary>
        public void AddTGameTurnData()
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            TGameTurnData gameTurnData = new TGameTurnData();
            gameTurnData.tMsgResponseSitDown = CreateTMsgResponseSitDown();
            gameTurnData.tViewInfo = CreateViewInfo();
            gameTurnData.iBaseIndex = _currRecordData.vecIndexInfoList.Count;
            _currRecordData.vecTGameTurnData.Add(gameTurnData);
        }

        /// <summary>
        /// Builds a view-info message from the current TableModel state, wrapped as SoMsg inside
        /// TMsgPushGameEvent like the start event. Hole cards come only from the local player, and
        /// only when GetMyPlayerData returns one.
        /// </summary>
        public TMsgPushGameEvent CreateViewInfo()
        {
            TMsgPushGameEvent viewMsg = new TMsgPushGameEvent();
            SoMsg viewSoMsg = new SoMsg();
            viewSoMsg.nCmd = (byte)MiniGameProtoTexas.EventCode.ViewInfo;
            TCMD_NOTIFY_VIEW_INFO vInfo = new TCMD_NOTIFY_VIEW_INFO();

            vInfo.vecPots = new List<long>();
            vInfo.vecPots.AddRange(TableModel.instance.vecPots);
            vInfo.vecPublicPokers = new List<int>();
            vInfo.vecPublicPokers.AddRange(TableModel.instance.publicCards);
            vInfo.nDefaultTakenBet = TableModel.instance.defaultTakenBet;
            vInfo.iCurrentRount = (int)TableModel.instance.actioningRound;
            vInfo.nButtonChair = TableModel.instance.dealerPosition;
            vInfo.nBigBlindChair = TableModel.instance.bigBlindSeatId;
            vInfo.nBigBlindBet = TableModel.instance.bigBlindBet;
            vInfo.nLittleBlindChair = TableModel.instance.littleBlindSeatId;
            vInfo.nLittleBlindBet = TableModel.instance.littleBlindBet;
            vInfo.nActionChair = TableModel.instance.thinkerSeatId;
            vInfo.nClientActionDuration = TableModel.instance.actionDuration;
            vInfo.nCurrentRoundRaiseUpperLimit = TableModel.instance.thinkerMaxRaise;
            vInfo.nCurrentRoundRaiseWatermark = TableModel.instance.thinkerMinRaise;
            vInfo.nCurrentRoundCallAmount = TableModel.instance.nCurrentRoundCallAmount;
            vInfo.nForceLessEqThanCall = TableModel.instance.nForceLessEqThanCall;
            vInfo.vecHolePokers = new List<int>();

            if (TableModel.instance.GetMyPlayerData() != null)
            {
                vInfo.vecHolePokers.AddRange(TableModel.instance.GetMyPlayerData().pokerCards);
            }
            vInfo.vecPlayers = new List<TPlayerStatus>();
            for (int i = 0; i < TableModel.instance.allPlayers.Count; i++)
            {
                PlayerData playerData = TableModel.instance.allPlayers[i];
                TPlayerStatus playerStatus = new TPlayerStatus();

                playerStatus.nChair = playerData.seatId;
                playerStatus.nMoney = playerData.totalMoney;
                playerStatus.nRestBet = playerData.totalChip;
                playerStatus.bLookOn = playerData.isLookOn;
                playerStatus.nLastActionId = playerData.lastActionCmdId;
                // Inverse of PlayerData.Update(TPlayerStatus). For example, startChipInRound 1000
                // with totalChip 800 gives 200 bet over the hand.
                playerStatus.nAllRoundsBetSum = playerData.startChipInRound - playerData.totalChip;
                playerStatus.nCurrentRoundBetSum = playerData.betChip;
                // Snapshots always report bCanRaise as false and an empty last-action body.
                playerStatus.bCanRaise = false;
                playerStatus.vecLastActionBody = new List<byte>();

                vInfo.vecPlayers.Add(playerStatus);
            }
            viewSoMsg.vecMsgData = new List<byte>(ProtoUtil.JceStructToBytes(vInfo));
            viewMsg.strData = new List<byte>(ProtoUtil.JceStructToBytes(viewSoMsg));

            return viewMsg;
        }

        /// <summary>
        /// Same guards and pause capping as AddTMsgPushGameEvent, tagging entries with 4 for the
        /// sit-down list.
        /// </summary>
        public void AddTMsgResponseSitDown(MiniGameClientProto.TMsgResponseSitDown sitDown)
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            IndexInfo indexInfo = new IndexInfo();
            indexInfo.index = 4;
            indexInfo.vecIndex = _currRecordData.vecTMsgResponseSitDown.Count;
            indexInfo.offsetTime = (int)(TKUtils.GetTimestamp(DateTime.Now) - _currRecordData.startTime - _skippedTime);
            if (_currRecordData.vecIndexInfoList.Count > 0)
            {
                IndexInfo preIndexInfo = _currRecordData.vecIndexInfoList[_currRecordData.vecIndexInfoList.Count - 1];
                if (indexInfo.offsetTime - preIndexInfo.offsetTime > SAVE_COUNT)
                {
                    _skippedTime += indexInfo.offsetTime - preIndexInfo.offsetTime - SAVE_COUNT;
                    indexInfo.offsetTime = preIndexInfo.offsetTime + SAVE_COUNT;
                }
            }
            _currRecordData.vecIndexInfoList.Add(indexInfo);
            _currRecordData.vecTMsgResponseSitDown.Add(sitDown);
        }

        /// <summary>
        /// Copies room settings, blinds and every player in TableModel.allPlayers. nResultID 0 and
        /// bIsStart true are fixed, and uin, seat and blind values are narrowed by casts.
        /// </summary>
        private TMsgResponseSitDown CreateTMsgResponseSitDown()
        {
            TMsgResponseSitDown tMsgResponseSitDown = new TMsgResponseSitDown();
            tMsgResponseSitDown.nSeatID = (short)TableModel.instance.mySeatId;
            tMsgResponseSitDown.nRoomID = TableModel.instance.roomId;
            tMsgResponseSitDown.nResultID = 0;
            tMsgResponseSitDown.nTableID = TableModel.instance.tableId;
            tMsgResponseSitDown.sGameName = TableModel.instance.roomName;
            tMsgResponseSitDown.sTablePassword = TableModel.instance.roomPwd;
            tMsgResponseSitDown.bIsStart = true;
            tMsgResponseSitDown.iGroupFund = TableModel.instance.groupFund;
            tMsgResponseSitDown.iSmallBlind = (int)TableModel.instance.littleBlindBet;
            tMsgResponseSitDown.iBigBlind = (int)TableModel.instance.bigBlindBet;
            tMsgResponseSitDown.iBuyinChipsCost = (int)TableModel.instance.buyinChipsCost;
            tMsgResponseSitDown.iGameDurationTime = TableModel.instance.gameDurationTime;
            tMsgResponseSitDown.stTableInfo = new TTableInfo();
            tMsgResponseSitDown.stTableInfo.iHostUin = (int)TableModel.instance.hostUin;
            tMsgResponseSitDown.stTableInfo.vecPlayerList = new List<MiniGameClientProto.TPlayerInfo>();
            tMsgResponseSitDown.iGroupId = TableModel.instance.groupId;
            tMsgResponseSitDown.bIsNotDisplayPassword = TableModel.instance.bIsNotDisplayPassword;
            for (int i = 0; i < TableModel.instance.allPlayers.Count; i++)
            {
                PlayerData playerInfo = TableModel.instance.allPlayers[i];
                MiniGameClientProto.TPlayerInfo tPlayerInfo = new MiniGameClientProto.TPlayerInfo();
                tPlayerInfo.strName = playerInfo.name;
                tPlayerInfo.iUin = (int)playerInfo.uin;
                tPlayerInfo.nSeatID = (short)playerInfo.seatId;
                tPlayerInfo.lMoney = playerInfo.totalMoney;
                tPlayerInfo.sFaceUrl = playerInfo.headUrl;

                tMsgResponseSitDown.stTableInfo.vecPlayerList.Add(tPlayerInfo);
            }

            return tMsgResponseSitDown;
        }

        /// <summary>
        /// Closes the hand. After the same guards as the Add methods, it writes the playback file,
        /// appends a summary entry, trims the list and saves it. Setting startTime to 0 at the end
        /// keeps later Add calls out of this hand.
        /// </summary>
        public void EndRecord(long wMoney, int eCardType,
            string maxFace = "",
            long maxWin = 0)
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return;
            }
            // SaveTPlaybackData replaces this value with startTime plus the last index offset, so
            // the saved end follows the capped timeline.
            _currRecordData.endTime = TKUtils.GetTimestamp(DateTime.Now);

            _currRecordData.strTableInfo = _currRecordData.tMsgResponseSitDown.sGameName;

            //1.写进文件
            _currFileName = SaveTPlaybackData();

            //2.在TFileInfo累加这条信息
            TInfoData tInfoData = new TInfoData();
            // SaveTPlaybackData returns null when one of its guards stops it, such as an empty
            // index list, and that null is then stored as the file name.
            tInfoData.sFileName = _currFileName;

            // The summary time is the current timestamp divided by 1000 and cast to int, unlike
            // the playback times, which keep the full timestamp.
            tInfoData.iTime = (int)(TKUtils.GetTimestamp(DateTime.Now) / 1000);
            tInfoData.iMoney = (int)wMoney;
            tInfoData.strMaxFace = maxFace;
            tInfoData.lMaxWinMoney = maxWin;
            if (_currRecordData.tMsgResponseSitDown.sGameName != null)
            {
                tInfoData.sRoomInfo = _currRecordData.tMsgResponseSitDown.sGameName + string.Empty;
            }
            else
            {
                tInfoData.sRoomInfo = string.Empty;
            }
            tInfoData.vecHandCard = new List<int>();
            tInfoData.vecHandCard.AddRange(TableModel.instance.GetMyPlayerData().pokerCards);
            tInfoData.eCardType = eCardType;
            tInfoData.lSmallBlind = _currRecordData.tMsgResponseSitDown.iSmallBlind;
            tInfoData.lBigBlind = _currRecordData.tMsgResponseSitDown.iBigBlind;
            tInfoData.vecFaceUrl = new List<string>();
            for (int i = 0; i < TableModel.instance.allPlayers.Count; i++)
            {
                if (TableModel.instance.allPlayers[i].headUrl != null)
                {
                    tInfoData.vecFaceUrl.Add(TableModel.instance.allPlayers[i].headUrl);
                }
            }

            // Reading ReplayFileInfo loads the list if needed, which lets the next line use
            // _tFileInfo directly.
            ReplayFileInfo.vecFileInfo.Add(tInfoData);

            // Drops the oldest entry, at most one per call, so a list grown one entry at a time
            // never exceeds SAVE_COUNT.
            if (_tFileInfo.vecFileInfo.Count > SAVE_COUNT)
            {
                _tFileInfo.vecFileInfo.RemoveAt(0);
            }

            SaveTFileInfo(LoginModel.instance.uin.ToString());
            _currRecordData.startTime = 0;
        }

        /// <summary>
        /// Names the file from the local time to the second under the replay folder and writes the
        /// whole record. It then empties every list and resets startTime, so no further event joins
        /// this hand.
        /// </summary>
        private string SaveTPlaybackData()
        {
            if (_currRecordData == null)
            {
                TKLog.Debug("currRecordData is null");
                return null;
            }
            if (_currRecordData.startTime == 0)
            {
                TKLog.Debug("not start record game");
                return null;
            }
            if (IsPlayReplay)
            {
                TKLog.Debug("now is playing replay, no need record!");
                return null;
            }
            if (_currRecordData.vecIndexInfoList.Count == 0)
            {
                TKLog.Debug("there is no indexList");
                return null;
            }
            string recordFileName = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".telronor";
            string filePath = DataPathManager.instance.GetPathWithEnvUinAndName(LoginModel.instance.uin, ReplayPath) + recordFileName;

            // For example, startTime T and a last offset of 45000 give an endTime of T + 45000.
            long endTime = _currRecordData.startTime + _currRecordData.vecIndexInfoList[_currRecordData.vecIndexInfoList.Count - 1].offsetTime;
            _currRecordData.endTime = endTime;
            SaveFile(filePath, _currRecordData);

            _currRecordData.vecIndexInfoList.Clear();
            _currRecordData.vecStandUp2ViewList.Clear();
            _currRecordData.vecGameEventList.Clear();
            _currRecordData.vecRoomEventList.Clear();
            _currRecordData.vecTGameTurnData.Clear();
            _currRecordData.vecTMsgResponseSitDown.Clear();
            _currRecordData.vecTShowPrivateCardsData.Clear();
            _currRecordData.startTime = 0;
            TKLog.Debug("save replay success");
            return recordFileName;
        }

        private void SaveTFileInfo(string uin)
        {
            // Same path that LoadTFileInfo reads from, so a saved list is found again on the next
            // load.
            string filePath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + RecordFileInfoName + uin + ".rep";
            SaveFile(filePath, _tFileInfo);
        }

        private void SaveFile(string filePath, JceStruct msg)
        {
            TKUtils.SaveJceStructToFile(msg, filePath);
        }

        /// <summary>
        /// Looks only in the logged-in user's replay folder. Returns a newly filled TPlaybackData,
        /// or null when the file does not exist.
        /// </summary>
        public MiniGameClientProto.TPlaybackData LoadPlayBackFile(string fileName)
        {
            if (File.Exists(DataPathManager.instance.GetPathWithEnvUinAndName(LoginModel.instance.uin, ReplayPath) + fileName))
            {
                TPlaybackData tPlaybackData = new TPlaybackData();
                TKUtils.LoadJceStructFromFile(tPlaybackData, DataPathManager.instance.GetPathWithEnvUinAndName(LoginModel.instance.uin, ReplayPath) + fileName);

                return tPlaybackData;
            }
            else
            {
                TKLog.Debug("no file exists : " + DataPathManager.instance.GetPathWithEnvUinAndName(LoginModel.instance.uin, ReplayPath) + fileName);
                return null;
            }
        }

        /// <summary>
        /// Empties the recorded lists and closes recording. The record object itself, with its
        /// sit-down snapshot and settings, stays for reuse by the next StartRecordBoard.
        /// </summary>
        public void Clear()
        {
            if (_currRecordData != null)
            {
                _currRecordData.vecIndexInfoList.Clear();
                _currRecordData.vecStandUp2ViewList.Clear();
                _currRecordData.vecGameEventList.Clear();
                _currRecordData.vecRoomEventList.Clear();
                _currRecordData.vecTGameTurnData.Clear();
                _currRecordData.vecTMsgResponseSitDown.Clear();
                _currRecordData.vecTShowPrivateCardsData.Clear();
                _currRecordData.startTime = 0;
            }
        }
    }
}
