/*
 * Holds the client-side state of one poker table as a lazily created singleton: seated players,
 * spectators, pots, community cards, blinds and the current actor's raise limits. Outgoing player
 * actions are serialized twice, first the command struct into a versioned SoMsg and then that
 * SoMsg into a play-data message, before being sent over the game connection. InitEvent registers
 * the handlers for incoming server messages. While a table is set, most of these are parked in a
 * lock queue that Update drains one per call once the pause set by LockMSGID and Unlock has run
 * out. Drained messages pass through HandleMsgData to ProcessRoomEvent, ProcessGameEvent or a
 * response handler, which changes the shared state and then fires ModelEvent notifications. Error
 * results on action notifications trigger RequestViewInfoToSync, which drops queued game events
 * and resends a sit-down in sync mode to reload the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Wup.Jce;
using UnityEngine;
using IxlaRio;
using MiniGameClientProto;

namespace TelroNor
{
    partial class TableModel : BaseModel
    {
        /// <summary>
        /// 主机是否在创建牌桌窗口时选择隐藏密码
        /// </summary>
        public bool bIsNotDisplayPassword;
        /// <summary>
        /// Betting street the table is in. Every betting request sends it as the round index, and
        /// fold handling copies it into foldRound. OnGameStart leaves it at ROUND1 and each draw
        /// handler advances it.
        /// </summary>
        public EActioningRound actioningRound;
        /// <summary>
        /// True while a betting round is in progress; UpdateThinkerFromNextAction clears the actor
        /// and call amount when this turns false.
        /// </summary>
        public bool isRoundGoing;
        /// <summary>
        /// Amount waiting to be exchanged after the hand; OnGameFinish sends it through
        /// RequestExchange when it is positive and then sets it to 0.
        /// </summary>
        public long exchangeMoney;
        /// <summary>
        /// 开桌时玩家设置的基金上限
        /// </summary>
        public int m_iFundUpperLimit;
        /// <summary>
        /// Seated players, kept in ascending seatId order by the insertion loops in OnPlayerAdd and
        /// in the view-info merge. allPlayers hands out this same list object.
        /// </summary>
        private List<PlayerData> playerDatas = new List<PlayerData>();
        /// <summary>
        /// Spectators built from view events; when one of them sits down, RemoveViewPlayer takes
        /// the entry out so the player is not in both lists.
        /// </summary>
        public List<PlayerData> viewList = new List<PlayerData>();
        /// <summary>
        /// Pot amounts. Each notification that carries pots replaces the list contents; nothing
        /// here adds to it locally except the finish handler.
        /// </summary>
        public List<long> vecPots = new List<long>();
        /// <summary>
        /// Community cards in deal order: indexes 0 to 2 are the flop, 3 the turn and 4 the river,
        /// which is how the getters below read them.
        /// </summary>
        public List<int> publicCards = new List<int>();
        /// <summary>
        /// 游戏配置信息
        /// </summary>
        public TMsgPushGameConfig gameConfig = new TMsgPushGameConfig();
        /// <summary>
        /// Round id copied from every decoded game event before it is dispatched.
        /// </summary>
        public long m_gameRoundID;
        /// <summary>
        /// 主机的group ID
        /// </summary>
        public int groupIdWhoCreateBoard { get; set; }
        public int groupId { get; private set; }
        public short zoneId { get; set; }
        public short roomId { get; private set; }
        public short tableId { get; private set; }
        /// <summary>
        /// -1 means not seated; IsInTable and IsMyThinking both test this value.
        /// </summary>
        public int mySeatId { get; set; }
        public string roomName { get; set; }
        public bool mStandupToView;
        public string roomPwd { get; set; }
        public int dealerPosition { get; private set; }
        public int littleBlindSeatId { get; set; }
        public int bigBlindSeatId { get; set; }
        /// <summary>
        /// Seat whose turn it is, or -1 when nobody is to act.
        /// </summary>
        public int thinkerSeatId { get; set; }
        public long ante { get; private set; }
        public long littleBlindBet { get; set; }
        public long bigBlindBet { get; set; }
        public long littleBlindnActualBet { get; set; }
        public long bigBlindActualBet { get; set; }
        /// <summary>
        /// Upper raise bound for the current actor. A value of zero or below makes the raise
        /// helpers use my total chips instead.
        /// </summary>
        public long thinkerMaxRaise { get; private set; }
        /// <summary>
        /// Lowest legal raise. It is also the result for a zero percentage and for a failed ladder
        /// lookup.
        /// </summary>
        public long thinkerMinRaise { get; private set; }
        /// <summary>
        /// Total a player must have put in this round in order to call; GetMyCallAmount subtracts
        /// my current bet from it.
        /// </summary>
        public long nCurrentRoundCallAmount { get; private set; }
        /// <summary>
        /// 强制加注金额,小于该金额则替换为跟注
        /// </summary>
        public int nForceLessEqThanCall { get; private set; }
        /// <summary>
        /// Taken from base-info and view-info notifications.
        /// </summary>
        public long defaultTakenBet { get; private set; }
        /// <summary>
        /// ProcessGameEvent resets this to 1 on game start, on betting actions and on card draws.
        /// </summary>
        public int mThinkTimeRoundCount = 1;
        public bool bGameStart { get; set; }
        /// <summary>
        /// Mode sent in the most recent sit-down request; -1 before any request and after an
        /// offline resync.
        /// </summary>
        public int nSitdownMode { get; protected set; }
        public int actionDuration { get; set; }
        public string boardId { get; set; }

        /// <summary>
        /// 房主的uin
        /// </summary>
        public long hostUin { get; set; }
        /// <summary>
        /// 玩家开桌时自选设置的 是否可以自由开局
        /// </summary>
        public bool groupIsStart { get; set; }
        public int groupFund { get; set; }
        public long buyinChipsCost { get; set; }
        public long gameStartTime { get; set; }
        /// <summary>
        /// 玩家开桌时设置的对局时长
        /// </summary>
        public int gameDurationTime { get; set; }
        /// <summary>
        /// 比赛结束提示信息
        /// </summary>
        public MiniGameClientProto.TBoardInfo boardInfo
        {
            get { return m_boardInfo; }
            set { m_boardInfo = value; }
        }
        /// <summary>
        /// Backing field for boardInfo. ResetData sets it to null, OnGameClose creates it when
        /// missing, and OnResponseCurrBill replaces it.
        /// </summary>
        private MiniGameClientProto.TBoardInfo m_boardInfo;
        /// <summary>
        /// Raise ladder in big-blind multiples. The raise helpers multiply each entry by
        /// bigBlindBet to get chip amounts and continue past the last entry in steps of 2000. Their
        /// break conditions rely on the entries being ascending.
        /// </summary>
        private int[] m_raiseStepArray = new int[]
        {1,2,3,4,6,9,12,15,20,30,35,40,50,60,70,80,100,125,150,175,200,220,250,275,300,350,400,500,600,700,800,1000,1200,1500,2000,2500,3000,4000,5000,6000,7000,8000,10000};

        private static TableModel m_tTableModelInstance = null;
        /// <summary>
        /// Created on first read. After DestroyInstance clears the field, the next read builds a
        /// fresh model.
        /// </summary>
        public static TableModel instance
        {
            get
            {
                if (m_tTableModelInstance == null)
                {
                    m_tTableModelInstance = new TableModel();
                }

                return m_tTableModelInstance;
            }
        }
        /// <summary>
        /// Clears the static reference so that the next instance read makes a new model, then
        /// resets the state held by the old object.
        /// </summary>
        protected override void DestroyInstance()
        {
            m_tTableModelInstance = null;
            this.ResetData();
        }

        /// <summary>
        /// Messages deferred while a table is set; Update handles them one at a time in arrival
        /// order.
        /// </summary>
        private List<MsgData> lockMsgs = new List<MsgData>();

        /// <summary>
        /// Seconds for which the queue stays paused; Update counts it down with frame time.
        /// </summary>
        private float m_lockMSGIDSecond = 0;

        /// <summary>
        /// Private, so instance is the only way to obtain the model. Seat, room, table and sit-down
        /// mode all start at -1.
        /// </summary>
        private TableModel()
        {
            mySeatId = -1;
            roomId = -1;
            tableId = -1;
            nSitdownMode = -1;
            gameStartTime = 0;
        }

        /// <summary>
        /// Returns the model to its not-at-table state: sentinels go back to -1, lists are emptied,
        /// queued messages are dropped and roomId ends at -1. Unlock(0) zeroes the queue pause
        /// because its argument is below 0.001.
        /// </summary>
        public void ResetData()
        {
            playerDatas.Clear();
            this.roomId = 0;
            this.mySeatId = -1;
            this.tableId = -1;
            this.zoneId = -1;
            this.roomId = -1;
            this.groupId = -1;
            this.thinkerMaxRaise = 0;
            this.thinkerMinRaise = 0;
            this.thinkerSeatId = -1;
            nCurrentRoundCallAmount = 0;
            isRoundGoing = false;
            this.dealerPosition = 0;
            this.ante = 0;
            actioningRound = EActioningRound.ANTE_ROUND;
            bGameStart = false;
            publicCards.Clear();
            vecPots.Clear();
            viewList.Clear();
            m_boardInfo = null;
            groupIsStart = false;
            gameStartTime = 0;
            lockMsgs.Clear();
            this.Unlock(0.0f);
        }

        /// <summary>
        /// Being in a game is judged by tableId rather than by seat. After a successful
        /// stand-up-to-view, mySeatId is -1 but tableId stays set, so messages keep being queued.
        /// </summary>
        public bool IsInGame()
        {
            return tableId != -1;
        }

        public bool IsInTable()
        {
            return mySeatId != -1;
        }

        /// <summary>
        /// Chips on the table: the sum of all pot entries plus every seated player's current
        /// betChip. Example: pots [300, 50] and bets of 20 and 40 give 410.
        /// </summary>
        public long tableTotalChip
        {
            get
            {
                long average = 0;
                long betTotalChip = 0;

                for (int i = 0; i < this.vecPots.Count; i++)
                {
                    average += this.vecPots[i];
                }

                for (int i = 0; i < this.playerDatas.Count; i++)
                {
                    betTotalChip += this.playerDatas[i].betChip;
                }

                return average + betTotalChip;
            }
        }

        /// <summary>
        /// True when the logged-in uin equals the host uin taken from the last successful sit-down.
        /// </summary>
        public bool isRoomHost
        {
            get
            {
                return (long)LoginModel.instance.uin == hostUin;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change the model.
        /// </summary>
        public List<PlayerData> allPlayers
        {
            get
            {
                return playerDatas;
            }
        }

        /// <summary>
        /// Always returns three entries; before three community cards are known, each entry is 0.
        /// </summary>
        public List<int> getFlopPublicCard()
        {
            List<int> list = new List<int>();
            if (publicCards.Count >= 3)
            {
                list.Add(this.publicCards[0]);
                list.Add(this.publicCards[1]);
                list.Add(this.publicCards[2]);
            }
            else
            {
                list.Add(0);
                list.Add(0);
                list.Add(0);
            }
            return list;
        }

        /// <summary>
        /// Returns 0 until a fourth card exists. getRiverCard does the same for index 4.
        /// </summary>
        public int getTurnCard()
        {
            if (publicCards.Count >= 4)
            {
                return this.publicCards[3];
            }
            return 0;
        }
        public int getRiverCard()
        {
            if (publicCards.Count >= 5)
            {
                return this.publicCards[4];
            }
            return 0;
        }


        /// <summary>
        /// The second test keeps an unseated client from counting as the actor when both seats are
        /// -1.
        /// </summary>
        public bool IsMyThinking()
        {
            return this.thinkerSeatId == this.mySeatId && this.mySeatId != -1;
        }

        //返回跟注金额
        public long GetMyCallAmount()
        {
            PlayerData thisPlayerData = this.GetMyPlayerData();
            return this.nCurrentRoundCallAmount - thisPlayerData.betChip;
        }

        /// <summary>
        /// Linear search for the logged-in uin among seated players only; it returns null for a
        /// spectator, because spectators live in viewList.
        /// </summary>
        public PlayerData GetMyPlayerData()
        {
            foreach (PlayerData playerData in this.playerDatas)
            {
                if (playerData.uin == (long)LoginModel.instance.uin)
                {
                    return playerData;
                }
            }
            return null;
        }

        public PlayerData GetPlayerDataByUin(long uin)
        {
            foreach (PlayerData playerData in this.playerDatas)
            {
                if (playerData.uin == uin)
                {
                    return playerData;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when nobody sits at the seat, so an empty seat reads as bMan.
        /// </summary>
        public bool isMan(int seatId)
        {
            bool man = true;
            PlayerData playerData = GetPlayerDataBySeatId(seatId);
            if (playerData != null)
            {
                man = playerData.bMan;
            }
            return man;
        }

        /// <summary>
        /// Returns the first entry with that seatId, or null when the seat is empty.
        /// </summary>
        public PlayerData GetPlayerDataBySeatId(int seatId)
        {
            for (int i = 0; i < this.playerDatas.Count; i++)
            {
                if (this.playerDatas[i].seatId == seatId)
                {
                    return this.playerDatas[i];
                }
            }
            return null;
        }
        public PlayerData GetPlayerDataInViewListByUin(long uin)
        {
            for (int i = 0; i < this.viewList.Count; i++)
            {
                if (this.viewList[i].uin == uin)
                {
                    return this.viewList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Converts an amount into a slider step. It finds the first ladder entry greater than
        /// rasieMoney, comparing raw numbers that are not multiplied by the big blind, and takes
        /// the gap to the previous entry. If that gap is more than five big blinds it returns a
        /// fifth of the gap, otherwise one big blind. Example: 25 stops at 30, a gap of 10. With a
        /// big blind of 1 the result is 2; with a big blind of 2 the gap is not above 10, so the
        /// result is also 2.
        /// </summary>
        public long GetFixRasieMoney(long rasieMoney)
        {
            int raiseIndex = 0;
            for (int i = 0; i < m_raiseStepArray.Length; i++)
            {
                if (rasieMoney < m_raiseStepArray[i])
                {
                    raiseIndex = i;
                    break;
                }
            }

            // The index stays 0 both when the amount is below the first entry and when no entry
            // exceeds it (10000 or more), and both cases return 0.
            if (raiseIndex == 0)
            {
                return 0;
            }

            long fixRaise = m_raiseStepArray[raiseIndex] - m_raiseStepArray[raiseIndex - 1];
            if (fixRaise > 5 * this.bigBlindBet)
            {
                return fixRaise / 5;
            }

            return this.bigBlindBet;
        }

        /// <summary>
        /// Uses my total chips when the server gave no positive upper limit.
        /// </summary>
        public long GetThinkerMaxRaise()
        {
            long maxRaise = this.thinkerMaxRaise <= 0 ? this.GetMyPlayerData().totalChip : this.thinkerMaxRaise;
            return maxRaise;
        }

        /// <summary>
        /// Turns a slider fraction into a raise amount. It picks from the ladder entries whose chip
        /// value lies in [thinkerMinRaise, maxRaise). Example: with a big blind of 10, a minimum of
        /// 20 and a maximum of 500, steps 2 to 40 are kept (11 entries). A fraction of 0.5 gives
        /// index (11-1)*0.5 = 5, which is step 12, so the result is 120.
        /// </summary>
        public long GetThinkerRaiseForPercent(float percent)
        {
            List<int> tempValueList = new List<int>();
            PlayerData player = this.GetMyPlayerData();
            if (player == null)
            {
                return 0;
            }

            long maxRaise = this.thinkerMaxRaise <= 0 ? player.totalChip : this.thinkerMaxRaise;

            // The ends of the slider map directly to the limits and skip the ladder.
            if (percent >= 1.0f)
            {
                return maxRaise;
            }
            else if (percent <= 0.0f)
            {
                return this.thinkerMinRaise;
            }

            int i;
            // The scan stops at the first step whose value exceeds the maximum. A step exactly
            // equal to the maximum is not kept and does not stop the loop.
            for (i = 0; i < m_raiseStepArray.Length; i++)
            {
                long tempRaise = m_raiseStepArray[i] * this.bigBlindBet;
                if (tempRaise < maxRaise && tempRaise >= this.thinkerMinRaise)
                {
                    tempValueList.Add(m_raiseStepArray[i]);
                }
                if (tempRaise > maxRaise)
                {
                    break;
                }
            }

            // The ladder is extended past 10000 in steps of 2000 only when every entry stayed at
            // or below the maximum. Example: a big blind of 1 and a maximum of 15000 add 12000 and
            // 14000, then stop at 16000.
            if (i >= m_raiseStepArray.Length)
            {
                int tempUpperStep = m_raiseStepArray[m_raiseStepArray.Length - 1] + 2000;
                while (tempUpperStep * this.bigBlindBet < maxRaise)
                {
                    tempValueList.Add(tempUpperStep);
                    tempUpperStep += 2000;
                }
            }

            // The index truncates toward zero. With an empty list, -1 times the fraction truncates
            // to 0, which fails the range check, so the minimum raise is returned.
            int result = (int)((float)(tempValueList.Count - 1) * percent);
            if (result >= 0 && result < tempValueList.Count)
            {
                return tempValueList[result] * this.bigBlindBet;
            }
            else
            {
                return this.thinkerMinRaise;
            }
        }

        /// <summary>
        /// Inverse of GetThinkerRaiseForPercent; it builds the same list so an amount maps back to
        /// the same fraction. If the first kept step whose value exceeds the amount sits at index
        /// i, the result is (i-1)/(count-1), clamped to 0..1. Example with the list above: 120
        /// first falls below step 15 at index 6, giving 5/10 = 0.5.
        /// </summary>
        public float GetThinkerRasePercentByMoney(long rasieMoney)
        {
            List<int> tempValueList = new List<int>();
            long maxRaise = this.thinkerMaxRaise <= 0 ? this.GetMyPlayerData().totalChip : this.thinkerMaxRaise;
            // An exact match with the maximum returns 1 before any list is built.
            if (maxRaise == rasieMoney)
            {
                return 1.0f;
            }

            int i;
            for (i = 0; i < m_raiseStepArray.Length; i++)
            {
                long tempRaise = m_raiseStepArray[i] * this.bigBlindBet;
                if (tempRaise < maxRaise && tempRaise >= this.thinkerMinRaise)
                {
                    tempValueList.Add(m_raiseStepArray[i]);
                }
                if (tempRaise > maxRaise)
                {
                    break;
                }
            }

            if (i >= m_raiseStepArray.Length)
            {
                int tempUpperStep = m_raiseStepArray[m_raiseStepArray.Length - 1] + 2000;
                while (tempUpperStep * this.bigBlindBet < maxRaise)
                {
                    tempValueList.Add(tempUpperStep);
                    tempUpperStep += 2000;
                }
            }

            for (int index = 0; index < tempValueList.Count; index++)
            {
                if (rasieMoney < tempValueList[index] * this.bigBlindBet)
                {
                    return Mathf.Clamp01(((float)index - 1) / (float)(tempValueList.Count - 1));
                }
                // An amount at or above the last kept step's value, but not equal to the maximum,
                // maps to the full slider.
                if (index == tempValueList.Count - 1)
                {
                    return 1f;
                }
            }
            // Reached only when no step was kept.
            return 0.0f;
        }

        /// <summary>
        /// Builds a sit-down request from optional keyed values and returns the request handle from
        /// SendMsg. Each value is unboxed with an exact cast, so callers must box the matching
        /// type: short for sitmode, zoneId, roomId, tableId and seatId, int for the numeric game
        /// fields. A boxed int cast to short throws.
        /// </summary>
        public QCoroutiner RequestSitDown(Hashtable openGame = null, bool addToQCoroutiner = true)
        {
            MSGID msgId = MSGID.MSGID_SITDOWN;

            // If an earlier sit-down is still tracked as running, it is marked done before the new
            // one is sent.
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("msgid_sitdown is running!");
                SetQCoroutinerIsDone(msgId, true);
            }

            MiniGameClientProto.TMsgRequestSitDown cmd = new MiniGameClientProto.TMsgRequestSitDown();
            if (openGame != null)
            {
                if (openGame.ContainsKey("gameOpen"))
                {
                    cmd.bGameOpen = (bool)openGame["gameOpen"];
                }
                if (openGame.ContainsKey("sitmode"))
                {
                    cmd.nMode = (short)openGame["sitmode"];
                }
                if (openGame.ContainsKey("pwd"))
                {
                    cmd.sTablePassword = (string)openGame["pwd"];
                }
                if (openGame.ContainsKey("gameName"))
                {
                    cmd.sGameName = (string)openGame["gameName"];
                }
                if (openGame.ContainsKey("gameTime"))
                {
                    cmd.iGameDurationTime = (int)openGame["gameTime"];
                }
                if (openGame.ContainsKey("gameCost"))
                {
                    cmd.iGameCost = (int)openGame["gameCost"];
                }
                if (openGame.ContainsKey("groupFund"))
                {
                    cmd.iGroupFund = (int)openGame["groupFund"];
                }
                if (openGame.ContainsKey("zoneId"))
                {
                    cmd.nZoneID = (short)openGame["zoneId"];
                }
                if (openGame.ContainsKey("roomId"))
                {
                    cmd.nRoomID = (short)openGame["roomId"];
                }
                if (openGame.ContainsKey("tableId"))
                {
                    cmd.nTableID = (short)openGame["tableId"];
                }
                // Choosing a seat overrides any roomId or tableId keys with the model's current
                // ones and forces the mode, because this check runs after theirs.
                if (openGame.ContainsKey("seatId"))
                {
                    cmd.nSeatID = (short)openGame["seatId"];
                    cmd.nRoomID = this.roomId;
                    cmd.nTableID = this.tableId;
                    cmd.nMode = 111;// 打开该值的校验位，webserver不审查桌子id
                }
                if (openGame.ContainsKey("gameStartGame"))
                {
                    cmd.iGameStartTime = (int)openGame["gameStartGame"];
                }
                if (openGame.ContainsKey("groupId"))
                {
                    cmd.iGroupId = (int)openGame["groupId"];
                }
            }

            // Records whichever mode ended up in the command, including the forced value set when
            // a seat is chosen.
            nSitdownMode = cmd.nMode;

            return SendMsg(msgId, cmd, addToQCoroutiner);
        }

        public void RequestGameReview()
        {
            MiniGameProtoTexas.TCMD_REQUEST_GAMEREVIEW tRequestGameReView = new MiniGameProtoTexas.TCMD_REQUEST_GAMEREVIEW();
            RequestAction(tRequestGameReView, MiniGameProtoTexas.CmdType.CMD_REQUEST_GAMEREVIEW);
        }
        /// <summary>
        /// Each betting request carries the current round index, so a request built after the
        /// street advanced carries the new round.
        /// </summary>
        public void RequestFold()
        {
            MiniGameProtoTexas.TCMD_REQUEST_FOLD tRequestFold = new MiniGameProtoTexas.TCMD_REQUEST_FOLD();
            tRequestFold.nRoundIndex = (int)this.actioningRound;
            RequestAction(tRequestFold, MiniGameProtoTexas.CmdType.CMD_REQUEST_FOLD);
        }

        /// <summary>
        /// money is sent unchanged as the bet amount; any stepping must be done beforehand with
        /// GetFixRasieMoney or the percentage helpers.
        /// </summary>
        public void RequestRaise(long money)
        {
            MiniGameProtoTexas.TCMD_REQUEST_BET tRequestBet = new MiniGameProtoTexas.TCMD_REQUEST_BET();
            tRequestBet.nBet = money;
            tRequestBet.nRoundIndex = (int)this.actioningRound;
            TKLog.Debug("nBet=" + money);
            RequestAction(tRequestBet, MiniGameProtoTexas.CmdType.CMD_REQUEST_BET);
        }

        public void RequestCheck()
        {
            MiniGameProtoTexas.TCMD_REQUEST_CHECK tRequestCheck = new MiniGameProtoTexas.TCMD_REQUEST_CHECK();
            tRequestCheck.nRoundIndex = (int)this.actioningRound;
            RequestAction(tRequestCheck, MiniGameProtoTexas.CmdType.CMD_REQUEST_CHECK);
        }

        public void RequestCall()
        {
            MiniGameProtoTexas.TCMD_REQUEST_CALL tRequestCall = new MiniGameProtoTexas.TCMD_REQUEST_CALL();
            tRequestCall.nRoundIndex = (int)this.actioningRound;
            RequestAction(tRequestCall, MiniGameProtoTexas.CmdType.CMD_REQUEST_CALL);
        }

        /// <summary>
        /// Bets my whole totalChip, so my player data must exist.
        /// </summary>
        public void RequestAllin()
        {
            MiniGameProtoTexas.TCMD_REQUEST_ALLIN tRequestAllin = new MiniGameProtoTexas.TCMD_REQUEST_ALLIN();
            tRequestAllin.nBet = this.GetMyPlayerData().totalChip;
            tRequestAllin.nRoundIndex = (int)this.actioningRound;
            RequestAction(tRequestAllin, MiniGameProtoTexas.CmdType.CMD_REQUEST_ALLIN);
        }

        /// <summary>
        /// Uses the same two-layer wrapping as RequestAction, but with an empty payload because
        /// this command has no body.
        /// </summary>
        public void RequestViewInfo()
        {
            MiniGameProtoTexas.SoMsg cmd = new MiniGameProtoTexas.SoMsg();
            cmd.nCmd = (byte)MiniGameProtoTexas.CmdType.CMD_REQUEST_GET_VIEW_INFO;
            cmd.vecMsgData = new List<byte>();
            cmd.nVer = 3;

            MiniGameClientProto.TMsgRequestPlayData tMsgRequestPlayData = new MiniGameClientProto.TMsgRequestPlayData();

            TKLog.Debug("CmdType=" + MiniGameProtoTexas.CmdType.CMD_REQUEST_GET_VIEW_INFO.ToString());

            tMsgRequestPlayData.strPlayData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(cmd));

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_PLAYDATA, tMsgRequestPlayData);
        }

        /// <summary>
        /// The flag is set before the reply arrives and is cleared again by a successful sit-down.
        /// </summary>
        public void RequestStandUp2View()
        {
            mStandupToView = true;
            MiniGameClientProto.TMsgRequestStandUp2View cmd = new MiniGameClientProto.TMsgRequestStandUp2View();
            cmd.nRoomID = this.roomId;

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_STANDUP2VIEW, cmd);
        }

        /// <summary>
        /// Voice playback is stopped before the stand-up request is sent.
        /// </summary>
        public void RequestStandUp()
        {
            ApolloVoiceExternal.Instance.stopPlay();

            MiniGameClientProto.TMsgRequestStandUp cmd = new MiniGameClientProto.TMsgRequestStandUp();
            cmd.nRoomID = this.roomId;

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_STANDUP, cmd);
        }

        public void RequestExchange(long money)
        {
            TKLog.Debug("exchange money:" + money);
            MiniGameProtoTexas.TCMD_REQUEST_EXCHANGE cmd = new MiniGameProtoTexas.TCMD_REQUEST_EXCHANGE();
            cmd.nMoney = money;
            RequestAction(cmd, MiniGameProtoTexas.CmdType.CMD_REQUEST_EXCHANGE);
        }

        /// <summary>
        /// Sends my own uin together with the chosen show type.
        /// </summary>
        public void RequestShowPrivateCards(int showType)
        {
            MiniGameProtoTexas.TCMD_REQUEST_SHOW_PRIVATECARDS tShowPrivateCards = new MiniGameProtoTexas.TCMD_REQUEST_SHOW_PRIVATECARDS();
            tShowPrivateCards.uiUin = LoginModel.instance.uin;
            tShowPrivateCards.nShowType = showType;

            RequestAction(tShowPrivateCards, MiniGameProtoTexas.CmdType.CMD_REQUEST_SHOW_PRIVATECARDS);
        }

        /// <summary>
        /// Sends the game id and the login credentials along with the request; the result is
        /// handled in onNotifyExtenThinking.
        /// </summary>
        public void requestExtenThinkingTime()
        {
            MiniGameProtoTexas.TCMD_REQUEST_EXTENDEDTHINKING tExtendedthinking = new MiniGameProtoTexas.TCMD_REQUEST_EXTENDEDTHINKING();
            tExtendedthinking.iGameId = LoginModel.instance.GetGameId();
            tExtendedthinking.iOpenid = LoginModel.instance.openId;
            tExtendedthinking.sAccessToken = LoginModel.instance.accessToken;
            tExtendedthinking.sPayToken = LoginModel.instance.payToken;
            tExtendedthinking.sPf = LoginModel.instance.pf;
            RequestAction(tExtendedthinking, MiniGameProtoTexas.CmdType.CMD_REQUEST_EXTENDEDTHINKING);
        }

        /// <summary>
        /// Shared wrapper for table actions. The command struct is serialized into a SoMsg tagged
        /// with the command byte and version 3. That SoMsg is then serialized into the play-data
        /// message sent under MSGID_PLAYDATA.
        /// </summary>
        private void RequestAction(Wup.Jce.JceStruct jceStruct, MiniGameProtoTexas.CmdType cmdType)
        {
            TKLog.Debug("CmdType=" + cmdType);

            MiniGameProtoTexas.SoMsg cmd = new MiniGameProtoTexas.SoMsg();
            cmd.nCmd = (byte)cmdType;
            cmd.vecMsgData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(jceStruct));
            cmd.nVer = 3;

            MiniGameClientProto.TMsgRequestPlayData tMsgRequestPlayData = new MiniGameClientProto.TMsgRequestPlayData();
            tMsgRequestPlayData.strPlayData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(cmd));

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_PLAYDATA, tMsgRequestPlayData);
        }
        public void RequestUserStartGame()
        {
            MiniGameProtoTexas.SoMsg cmd = new MiniGameProtoTexas.SoMsg();
            cmd.nCmd = (byte)MiniGameProtoTexas.CmdType.CMD_REQUEST_USER_START_GAME;
            cmd.vecMsgData = new List<byte>();
            cmd.nVer = 3;

            MiniGameClientProto.TMsgRequestPlayData tMsgRequestPlayData = new MiniGameClientProto.TMsgRequestPlayData();
            TKLog.Debug("CmdType=" + MiniGameProtoTexas.CmdType.CMD_REQUEST_USER_START_GAME.ToString());

            tMsgRequestPlayData.strPlayData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(cmd));

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_PLAYDATA, tMsgRequestPlayData);
        }
        /// <summary>
        /// Requests the bill for the current board id, wrapped in a transmit message.
        /// OnCareerRecordCurrBillHandler unwraps the reply.
        /// </summary>
        public void RequestCurrBill()
        {
            MiniGameClientProto.TMsgRequestCurrBill tMsgRequestCurrBill = new MiniGameClientProto.TMsgRequestCurrBill();
            tMsgRequestCurrBill.strBillId = boardId;

            MiniGameClientProto.TMsgTransmitMsg tMsgTansmitMsg = new MiniGameClientProto.TMsgTransmitMsg();
            tMsgTansmitMsg.vMsgData = new List<byte>(MiniGameClientProto.ProtoUtil.JceStructToBytes(tMsgRequestCurrBill));

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_CAREERRECORD_CURRBILL, tMsgTansmitMsg);

        }
        /// <summary>
        /// The reply passes through the lock queue, and only then does OnResponseHostStartGame set
        /// groupIsStart.
        /// </summary>
        public void RequestHostStartGame()
        {
            MiniGameClientProto.TMsgRequestHostStartGame request = new MiniGameClientProto.TMsgRequestHostStartGame();
            request.nRoomID = this.roomId;
            GameSystem.instance.connection.SendMsg(MSGID.MSGID_HOST_START_GAME, request);
        }

        /// <summary>
        /// Sends the interaction and at once raises the same OnInteract event locally, using a push
        /// copied from the request. OnInteract drops pushes whose source uin is mine, so the sender
        /// sees its own interaction only once. Both uins are narrowed to int for this message.
        /// </summary>
        public void RequestInteract(long distUin, int interactId)
        {
            MiniGameClientProto.TMsgRequestInteract tInteract = new MiniGameClientProto.TMsgRequestInteract();
            tInteract.iSrcUin = (int)LoginModel.instance.uin;
            tInteract.iDstUin = (int)distUin;

            tInteract.strSrcNick = UserModel.instance.GetMyUserData().nickName;
            tInteract.iInteractID = interactId;
            GameSystem.instance.connection.SendMsg(MSGID.MSGID_INTERACT_MSG, tInteract);
            MiniGameClientProto.TMsgPushInteract push = new MiniGameClientProto.TMsgPushInteract();
            push.iSrcUin = tInteract.iSrcUin;
            push.iDstUin = tInteract.iDstUin;
            push.strSrcNick = tInteract.strSrcNick;
            push.iInteractID = tInteract.iInteractID;
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnInteract, push);
        }

        /// <summary>
        /// On result 0 it copies table identity, blinds, host and fund settings, and rebuilds the
        /// seated list. TableSitDown fires for every result, including failures, with the result
        /// and mode.
        /// </summary>
        private void OnResponseSitDown(MiniGameClientProto.TMsgResponseSitDown tResponseSitDown)
        {
            TKLog.Debug("sitdown result:" + tResponseSitDown.nResultID);

            if (tResponseSitDown.nResultID == 0)
            {
                this.mStandupToView = false;
                this.mySeatId = tResponseSitDown.nSeatID;
                this.roomId = tResponseSitDown.nRoomID;
                this.tableId = tResponseSitDown.nTableID;
                this.zoneId = tResponseSitDown.nZoneID;
                this.roomPwd = tResponseSitDown.sTablePassword;
                this.boardId = tResponseSitDown.sBoardId;
                this.roomName = tResponseSitDown.sGameName;
                this.groupIsStart = tResponseSitDown.bIsStart;
                this.hostUin = tResponseSitDown.stTableInfo.iHostUin;
                this.groupFund = tResponseSitDown.iGroupFund;
                this.littleBlindBet = tResponseSitDown.iSmallBlind;
                this.bigBlindBet = tResponseSitDown.iBigBlind;
                // The actual blinds start equal to the nominal ones until OnGameStart supplies the
                // real values.
                this.littleBlindnActualBet = tResponseSitDown.iSmallBlind;
                this.bigBlindActualBet = tResponseSitDown.iBigBlind;
                this.buyinChipsCost = tResponseSitDown.iBuyinChipsCost;
                this.gameDurationTime = tResponseSitDown.iGameDurationTime;

                MakePlayerDatasWithSitDown(tResponseSitDown.stTableInfo);

                bIsNotDisplayPassword = tResponseSitDown.bIsNotDisplayPassword;
                // The start time is copied only when the table is already marked as started.
                if (groupIsStart)
                {
                    gameStartTime = tResponseSitDown.stTableInfo.lStartGameTime;
                }

                //group
                groupId = tResponseSitDown.iGroupId;
                // Set to 0 on each successful sit-down.
                groupIdWhoCreateBoard = 0;
                m_iFundUpperLimit = tResponseSitDown.iGroupFund;
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.TableSitDown, (int)tResponseSitDown.nResultID, (int)tResponseSitDown.nMode);
        }

        private void OnResponseStandUp(MiniGameClientProto.TMsgResponseStandUp tResponseStandUp)
        {
            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tResponseStandUp));
        }

        /// <summary>
        /// On success, my seated entry is marked folded in the current round, and then the list is
        /// rebuilt from the server's table info. The seat is then released while tableId stays set,
        /// so the client keeps watching the table. On failure an info panel is shown.
        /// </summary>
        private void OnResponseStandUp2View(MiniGameClientProto.TMsgResponseStandUp2View tResponseStandUp)
        {
            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tResponseStandUp));
            if (tResponseStandUp.nResultID == 0)
            {
                PlayerData playerData = this.GetMyPlayerData();
                if (playerData != null)
                {
                    playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.FOLD;
                    playerData.foldRound = (int)actioningRound;
                }
                MakePlayerDatasWithSitDown(tResponseStandUp.stTableInfo);
                this.mySeatId = -1;
                EventDispatcherManager.instance.FireEvent(ModelEvent.TableStandUp2View, null);
            }
            else
            {
                InfoPanel.ShowInfoPanel("站起旁观失败，请稍后重试", InfoPanel.OK, 0, true);
            }
        }

        private void OnResponseHostStartGame(MiniGameClientProto.TMsgResponseHostStartGame response)
        {
            this.groupIsStart = true;
        }


        /// <summary>
        /// Stores the bill and notifies listeners. The parameter has the same name as the property,
        /// so the assignment needs this.boardInfo.
        /// </summary>
        private void OnResponseCurrBill(MiniGameClientProto.TBoardInfo boardInfo)
        {
            this.boardInfo = boardInfo;
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnCurrBill, null);
        }

        /// <summary>
        /// Replaces the seated list with the server snapshot. Each entry is marked isLookOn, and
        /// its uin is removed from the spectator list so that no player appears in both lists.
        /// </summary>
        private void MakePlayerDatasWithSitDown(MiniGameClientProto.TTableInfo tTableInfo)
        {
            this.playerDatas.Clear();
            foreach (MiniGameClientProto.TPlayerInfo playerInfo in tTableInfo.vecPlayerList)
            {
                PlayerData playerData = new PlayerData();
                playerData.isLookOn = true;
                playerData.Update(playerInfo);
                this.playerDatas.Add(playerData);
                //如果玩家正坐，更新正坐列表，并移除旁观列表
                this.RemoveViewPlayer(playerData.uin);
            }
        }

        /// <summary>
        /// Merges a view-info snapshot: known seats are updated, and unknown ones are created and
        /// inserted before the first entry with a higher seat, which keeps seatId order. Example:
        /// seats [1, 4, 7] and a new chair 5 insert at index 2.
        /// </summary>
        private void UpdatePlayerDatasWithBaseInfo(MiniGameProtoTexas.TCMD_NOTIFY_VIEW_INFO tNotifyViewInfo)
        {
            foreach (MiniGameProtoTexas.TPlayerStatus playerInfo in tNotifyViewInfo.vecPlayers)
            {
                PlayerData playerData = GetPlayerDataBySeatId((int)playerInfo.nChair);
                if (playerData != null)
                {
                    playerData.Update(playerInfo);
                }
                else
                {
                    playerData = new PlayerData();
                    playerData.Update(playerInfo);
                    int i;
                    for (i = 0; i < this.playerDatas.Count; i++)
                    {
                        if (this.playerDatas[i].seatId > playerInfo.nChair)
                        {
                            break;
                        }
                    }
                    this.playerDatas.Insert(i, playerData);
                }
            }
        }

        /// <summary>
        /// Base info only refreshes players already in the list; chairs with no entry are ignored.
        /// </summary>
        private void UpdatePlayerDatasWithBaseInfo(MiniGameProtoTexas.TCMD_NOTIFY_BASE_INFO tNotifyBaseInfo)
        {
            foreach (MiniGameProtoTexas.TPlayerInfo playerInfo in tNotifyBaseInfo.vecPlayers)
            {
                PlayerData playerData = GetPlayerDataBySeatId((int)playerInfo.nChair);
                if (playerData != null)
                {
                    playerData.Update(playerInfo);
                }
            }
        }

        /// <summary>
        /// Handles a sit-down room event; a seat that is already occupied is only refreshed.
        /// Otherwise the spectator entry for that uin is reused when present. The entry is updated
        /// from the room info, then from a game-side info carrying the uin and money, and inserted
        /// in seat order.
        /// </summary>
        private void OnPlayerAdd(int seatId, MiniGameClientProto.TPlayerInfo tPlayerInfo)
        {
            PlayerData playerData = GetPlayerDataBySeatId(tPlayerInfo.nSeatID);
            if (playerData != null)
            {
                TKLog.Debug("already exist seatId," + seatId);
                playerData.Update(tPlayerInfo);
                return;
            }

            playerData = RemoveViewPlayer(tPlayerInfo.iUin);
            if (playerData == null)
            {
                playerData = new PlayerData();
            }

            playerData.Update(tPlayerInfo);

            MiniGameProtoTexas.TPlayerInfo temp = new MiniGameProtoTexas.TPlayerInfo();
            temp.uiUin = tPlayerInfo.iUin;
            temp.nMoney = tPlayerInfo.lMoney;

            playerData.Update(temp);
            playerData.isLookOn = true;

            //插入时排序
            int index;
            // The ordering uses the event's seatId argument, while the lookup above uses the
            // info's nSeatID.
            for (index = 0; index < this.playerDatas.Count; index++)
            {
                if (this.playerDatas[index].seatId > seatId)
                {
                    break;
                }
            }

            if (temp.uiUin == LoginModel.instance.uin)
            {
                this.mySeatId = playerData.seatId;
            }

            this.playerDatas.Insert(index, playerData);
            EventDispatcherManager.instance.FireEvent(ModelEvent.PlayerAdd, (object)playerData.seatId);
        }

        /// <summary>
        /// The leaving player is marked folded in the current round before removal, so listeners
        /// holding the object see it as folded.
        /// </summary>
        private void OnPlayerLeave(int seatId)
        {
            PlayerData playerData = GetPlayerDataBySeatId(seatId);
            if (playerData != null)
            {
                playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.FOLD;
                playerData.foldRound = (int)actioningRound;
                this.playerDatas.Remove(playerData);

                EventDispatcherManager.instance.FireEvent(ModelEvent.PlayerLeave, playerData.uin, seatId);
            }
        }

        /// <summary>
        /// Replaces the board's bill list with the close data, creating the board info first if
        /// there is none yet.
        /// </summary>
        private void OnGameClose(MiniGameClientProto.TGameCloseData tgameCloseData)
        {
            if (boardInfo == null)
            {
                boardInfo = new TBoardInfo();
                boardInfo.vecBillInfo = new List<TPlayerRoundInfo>();
            }
            boardInfo.vecBillInfo.Clear();
            boardInfo.vecBillInfo.AddRange(tgameCloseData.gameRoundInfo);
            EventDispatcherManager.instance.FireEvent(ModelEvent.GameClose, null);
        }

        /// <summary>
        /// Kick reason 1100 leaves the lists untouched. Any other reason removes the player from
        /// the seated list, or from the spectators when the player is not seated. EV_BEKICKED fires
        /// in every case with the uin and the reason.
        /// </summary>
        private void OnKickedReason(MiniGameClientProto.TKickedReason tKicked, MiniGameClientProto.TPlayerInfo playerInfo)
        {
            if (tKicked.nReasonID == 1100)
            {
            }
            else
            {
                PlayerData playerData = GetPlayerDataByUin(playerInfo.iUin);
                if (playerData != null)
                {
                    this.playerDatas.Remove(playerData);
                    EventDispatcherManager.instance.FireEvent(ModelEvent.PlayerLeave, playerData.uin, playerData.seatId);
                }
                else
                {
                    RemoveViewPlayer(playerInfo.iUin);
                }
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.EV_BEKICKED, (long)playerInfo.iUin, (int)tKicked.nReasonID);
        }

        /// <summary>
        /// Applies a full table snapshot: pots and community cards are replaced; blinds, dealer,
        /// actor and raise limits are overwritten; and the table is marked as started. My hole
        /// cards are copied only when the snapshot carries some, so an empty list leaves my cards
        /// as they were.
        /// </summary>
        private void OnViewInfo(MiniGameProtoTexas.TCMD_NOTIFY_VIEW_INFO tNotifyViewInfo)
        {
            this.vecPots.Clear();
            this.vecPots.AddRange(tNotifyViewInfo.vecPots);

            this.publicCards.Clear();
            this.publicCards.AddRange(tNotifyViewInfo.vecPublicPokers);

            defaultTakenBet = tNotifyViewInfo.nDefaultTakenBet;

            this.actioningRound = (EActioningRound)tNotifyViewInfo.iCurrentRount;
            this.dealerPosition = tNotifyViewInfo.nButtonChair;
            this.bigBlindSeatId = tNotifyViewInfo.nBigBlindChair;
            this.bigBlindBet = tNotifyViewInfo.nBigBlindBet;
            this.littleBlindSeatId = tNotifyViewInfo.nLittleBlindChair;
            this.littleBlindBet = tNotifyViewInfo.nLittleBlindBet;
            this.thinkerSeatId = tNotifyViewInfo.nActionChair;
            actionDuration = tNotifyViewInfo.nClientActionDuration;
            thinkerMaxRaise = tNotifyViewInfo.nCurrentRoundRaiseUpperLimit;
            thinkerMinRaise = tNotifyViewInfo.nCurrentRoundRaiseWatermark;
            nCurrentRoundCallAmount = tNotifyViewInfo.nCurrentRoundCallAmount;
            nForceLessEqThanCall = tNotifyViewInfo.nForceLessEqThanCall;
            if (tNotifyViewInfo.vecHolePokers != null && tNotifyViewInfo.vecHolePokers.Count > 0)
            {
                PlayerData mPlayerData = this.GetMyPlayerData();
                if (mPlayerData != null)
                {
                    mPlayerData.pokerCards.Clear();
                    mPlayerData.pokerCards.AddRange(tNotifyViewInfo.vecHolePokers);
                }
            }

            this.isRoundGoing = true;
            this.bGameStart = true;
            this.groupIsStart = true;
            // Players are merged after the table fields and before ViewInfo fires, so listeners
            // see both.
            this.UpdatePlayerDatasWithBaseInfo(tNotifyViewInfo);

            EventDispatcherManager.instance.FireEvent(ModelEvent.ViewInfo, null);
        }

        /// <summary>
        /// Start-of-hand base data: the ante is set, the actor and limits go back to their idle
        /// values, and the players already present are refreshed.
        /// </summary>
        private void OnBaseInfo(MiniGameProtoTexas.TCMD_NOTIFY_BASE_INFO tNotifyBaseInfo)
        {
            this.ante = tNotifyBaseInfo.nAnte;
            // A new list object is assigned instead of clearing the old one, so any reference
            // taken earlier to vecPots still holds the old amounts.
            this.vecPots = new List<long>();
            this.thinkerMaxRaise = 0;
            this.thinkerMinRaise = 0;
            this.thinkerSeatId = -1;
            nCurrentRoundCallAmount = 0;
            defaultTakenBet = tNotifyBaseInfo.nDefaultTakenBet;
            actionDuration = tNotifyBaseInfo.nClientActionDuration;
            UpdatePlayerDatasWithBaseInfo(tNotifyBaseInfo);
            EventDispatcherManager.instance.FireEvent(ModelEvent.GameBaseInfo, null);
        }

        /// <summary>
        /// On success, the player's coin balance is set and the exchanged amount is added to both
        /// exchangeMoney and chips. GameExchange fires whatever the result.
        /// </summary>
        private void OnGameExchange(MiniGameProtoTexas.TCMD_NOTIFY_EXCHANGE tNotifyExchange)
        {
            if (tNotifyExchange.nResult == 0)
            {
                PlayerData pd = GetPlayerDataByUin(tNotifyExchange.uiUin);
                if (pd != null)
                {
                    pd.totalMoney = tNotifyExchange.lCoin;
                    pd.exchangeMoney += tNotifyExchange.nMoney;
                    pd.AddTotalChip(tNotifyExchange.nMoney);
                }
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.GameExchange, tNotifyExchange.nResult, tNotifyExchange.uiUin);
        }

        private void OnGameStart(MiniGameProtoTexas.TCMD_NOTIFY_GAME_START tNotifyGameStart)
        {
            if (true == this.IsInTable())
                ReplayManager.Instance.StartRecordBoard(tNotifyGameStart);

            // Every seated player's cards are cleared first, so players missing from the start
            // list also end up with no cards.
            for (int i = 0; i < this.playerDatas.Count; i++)
            {
                this.playerDatas[i].pokerCards.Clear();
            }

            // For each dealt-in player, the per-hand counters are reset and any blind is posted.
            // startChipInRound ends as the posted blind plus totalChip after Update. Example: a
            // posted small blind of 5 with 995 chips left gives 1000.
            foreach (MiniGameProtoTexas.TPlayerInfo player in tNotifyGameStart.vecPlayers)
            {
                PlayerData tempPlayerData = GetPlayerDataBySeatId((int)player.nChair);
                if (tempPlayerData != null)
                {
                    tempPlayerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.CHECK;
                    tempPlayerData.buyedChip = 0;
                    tempPlayerData.exchangeMoney = 0;
                    tempPlayerData.startChipInRound = 0;
                    tempPlayerData.foldRound = -1;
                    if (tempPlayerData.seatId == tNotifyGameStart.nLittleBlindChair)
                    {
                        tempPlayerData.SetBetChip(tNotifyGameStart.nActualLittleBlindBet);
                        tempPlayerData.startChipInRound += tNotifyGameStart.nActualLittleBlindBet;
                    }
                    if (tempPlayerData.seatId == tNotifyGameStart.nBigBlindChair)
                    {
                        tempPlayerData.SetBetChip(tNotifyGameStart.nActualBigBlindBet);
                        tempPlayerData.startChipInRound += tNotifyGameStart.nActualBigBlindBet;
                    }

                    tempPlayerData.pokerCards.Clear();
                    // Only my own hole cards are filled in at the start.
                    if (tempPlayerData.seatId == this.mySeatId)
                    {
                        tempPlayerData.pokerCards.AddRange(tNotifyGameStart.vecHolePokers);
                    }
                    tempPlayerData.Update(player);
                    tempPlayerData.startChipInRound += tempPlayerData.totalChip;
                }
            }

            // Seated players whose uin is absent from the start list are flagged isLookOn.
            for (int i = 0; i < this.playerDatas.Count; i++)
            {
                bool isInUinPlayerList = false;
                for (int j = 0; j < tNotifyGameStart.vecPlayers.Count; j++)
                {
                    if (tNotifyGameStart.vecPlayers[j].uiUin == this.playerDatas[i].uin)
                    {
                        isInUinPlayerList = true;
                    }
                }
                if (!isInUinPlayerList)
                {
                    this.playerDatas[i].isLookOn = true;
                }

            }

            // Players listed as all-in at the start get ALLIN status, replacing the CHECK status
            // set above.
            for (int i = 0; i < tNotifyGameStart.vecAllinPlayers.Count; i++)
            {
                PlayerData playerData = GetPlayerDataByUin(tNotifyGameStart.vecAllinPlayers[i]);
                if (playerData != null)
                {
                    playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.ALLIN;
                }
            }

            this.vecPots.Clear();
            this.vecPots.AddRange(tNotifyGameStart.vecPots);

            this.littleBlindSeatId = tNotifyGameStart.nLittleBlindChair;
            this.littleBlindBet = tNotifyGameStart.nLittleBlindBet;
            this.bigBlindSeatId = tNotifyGameStart.nBigBlindChair;
            this.bigBlindBet = tNotifyGameStart.nBigBlindBet;
            this.littleBlindnActualBet = tNotifyGameStart.nActualLittleBlindBet;
            this.bigBlindActualBet = tNotifyGameStart.nActualBigBlindBet;
            this.thinkerSeatId = tNotifyGameStart.nNextActionChair;
            this.thinkerMaxRaise = tNotifyGameStart.nCurrentRoundRaiseUpperLimit;
            this.thinkerMinRaise = tNotifyGameStart.nCurrentRoundRaiseWatermark;
            this.nCurrentRoundCallAmount = tNotifyGameStart.nCurrentRoundCallAmount;
            this.nForceLessEqThanCall = tNotifyGameStart.nForceLessEqThanCall;
            this.actioningRound = EActioningRound.ANTE_ROUND;
            this.isRoundGoing = true;
            dealerPosition = tNotifyGameStart.nButtonChair;
            // This later assignment leaves the round at ROUND1 when the method ends.
            actioningRound = EActioningRound.ROUND1;
            ante = tNotifyGameStart.nAnte;
            bGameStart = true;
            groupIsStart = true;
            publicCards.Clear();
            EventDispatcherManager.instance.FireEvent(ModelEvent.GameStart, null);
        }

        /// <summary>
        /// On success, records the bet and moves the actor. A nonzero result logs the error and
        /// resynchronizes the whole table.
        /// </summary>
        private void OnActionBet(MiniGameProtoTexas.TCMD_NOTIFY_BET tNotifyBet)
        {
            if (tNotifyBet.nResult == 0)
            {
                PlayerData playerData = GetPlayerDataBySeatId((int)tNotifyBet.nChair);
                //处理自己下注慢了 被bet结果覆盖的情况
                if (tNotifyBet.nChair != this.mySeatId || ReplayManager.Instance.IsPlayReplay)
                    playerData.SetBetChip(tNotifyBet.nBet);

                // The status becomes BET even when the chip amount was not applied for my own
                // seat.
                playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.BET;
                // The next-action block sets the new actor and limits, and it can end the betting
                // round.
                this.UpdateThinkerFromNextAction(tNotifyBet.stNextAction);
                EventDispatcherManager.instance.FireEvent(ModelEvent.ActionBet, tNotifyBet.nChair, tNotifyBet.nBet);
            }
            else
            {
                TKLog.Debug("Bet error!, nResult=" + tNotifyBet.nResult);
                RequestViewInfoToSync();
            }
        }

        /// <summary>
        /// Resynchronizes after a rejected action. Queued game-event pushes are filtered from the
        /// connection and the lock queue is emptied, then a sync-mode sit-down is sent for the
        /// current zone and room. When offline, only the clearing happens and the sit-down mode
        /// drops to -1.
        /// </summary>
        public void RequestViewInfoToSync()
        {
            TKLog.Debug(ToLogString());

            if (false == GameSystem.instance.connection.IsConnected())
            {
                ClearAllGameFireMsgData();
                lockMsgs.Clear();
                nSitdownMode = -1;
                return;
            }

            MSGID msgId = MSGID.MSGID_SITDOWN;
            ClearAllGameFireMsgData();
            lockMsgs.Clear();
            // The values are boxed as short, matching the casts in RequestSitDown.
            RequestSitDown(TKUtils.Hash("zoneId", this.zoneId, "roomId", this.roomId, "sitmode", (short)MineType.MT_SYNC_GAME_STATE), false);
        }

        /// <summary>
        /// 清除所有游戏中火线数据
        /// </summary>
        public void ClearAllGameFireMsgData()
        {
            // Predicate passed to the connection's filter: it selects game-event pushes, decoding
            // and logging each one, and selects no other message id.
            Func<FireMsgData, bool> Filter = (msgData) =>
            {

                if (msgData.msgId == (int)MSGID.MSGID_PUSH_GAMEEVENT)
                {
                    MiniGameProtoTexas.SoMsg msg = GameEventBytesToSoMsg(msgData.buffer);
                    TKLog.Debug("Clear Game SoMsg:" + (MiniGameProtoTexas.CmdType)msg.nCmd);
                }
                return msgData.msgId == (int)MSGID.MSGID_PUSH_GAMEEVENT;
            };
            GameSystem.instance.connection.FilterRespondMsg(Filter);
        }

        /// <summary>
        /// Unwraps the two layers of a raw game-event push: the outer push struct first, then the
        /// SoMsg in its data bytes.
        /// </summary>
        MiniGameProtoTexas.SoMsg GameEventBytesToSoMsg(byte[] gameEventBytes)
        {
            MiniGameClientProto.TMsgPushGameEvent msg = new MiniGameClientProto.TMsgPushGameEvent();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct(gameEventBytes, msg);
            MiniGameProtoTexas.SoMsg som = new MiniGameProtoTexas.SoMsg();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct(msg.strData.ToArray(), som);
            return som;
        }


        /// <summary>
        /// A fold marks the player folded in the current round. A missing seat is tolerated, and
        /// the actor is still advanced.
        /// </summary>
        private void OnActionFold(MiniGameProtoTexas.TCMD_NOTIFY_FOLD tNotifyFold)
        {
            if (tNotifyFold.nResult != 0)
            {
                TKLog.Debug("fold error!, nResult=" + tNotifyFold.nResult);
                RequestViewInfoToSync();
                return;
            }

            PlayerData playerData = GetPlayerDataBySeatId((int)tNotifyFold.nChair);
            if (playerData != null)
            {
                playerData.foldRound = (int)this.actioningRound;
                playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.FOLD;
            }
            this.UpdateThinkerFromNextAction(tNotifyFold.stNextAction);
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionFold, tNotifyFold.nChair, null);
        }

        /// <summary>
        /// A call adds the amount to the player's bet, whereas a bet sets it. Outside replay my own
        /// seat is skipped, as it is for bets.
        /// </summary>
        private void OnActionCall(MiniGameProtoTexas.TCMD_NOTIFY_CALL tNotifyCall)
        {
            if (tNotifyCall.nResult != 0)
            {
                TKLog.Debug("call error!, nResult=" + tNotifyCall.nResult);
                RequestViewInfoToSync();
                return;
            }

            PlayerData playerData = GetPlayerDataBySeatId((int)tNotifyCall.nChair);

            if (tNotifyCall.nChair != this.mySeatId || ReplayManager.Instance.IsPlayReplay)
                playerData.AddBetChip(tNotifyCall.nBet);

            playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.CALL;
            this.UpdateThinkerFromNextAction(tNotifyCall.stNextAction);
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionCall, tNotifyCall.nChair, tNotifyCall.nBet);
        }

        /// <summary>
        /// If no player sits at the chair, a check is only logged: the actor is not advanced and no
        /// event fires.
        /// </summary>
        private void OnActionCheck(MiniGameProtoTexas.TCMD_NOTIFY_CHECK tNotifyCheck)
        {
            if (tNotifyCheck.nResult != 0)
            {
                TKLog.Debug("check error!, nResult=" + tNotifyCheck.nResult);
                RequestViewInfoToSync();
                return;
            }

            PlayerData playerData = GetPlayerDataBySeatId((int)tNotifyCheck.nChair);
            if (playerData != null)
            {
                playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.CHECK;

                this.UpdateThinkerFromNextAction(tNotifyCheck.stNextAction);
                EventDispatcherManager.instance.FireEvent(ModelEvent.ActionCheck, tNotifyCheck.nChair, null);
            }
            else
            {
                TKLog.Debug("check error!, playerData = null, nChair = " + tNotifyCheck.nChair);
            }
        }

        /// <summary>
        /// An all-in adds the amount to the bet, the same way as a call.
        /// </summary>
        private void OnActionAllin(MiniGameProtoTexas.TCMD_NOTIFY_ALLIN tNotifyAllin)
        {
            if (tNotifyAllin.nResult != 0)
            {
                TKLog.Debug("allin error!, nResult=" + tNotifyAllin.nResult);
                RequestViewInfoToSync();
                return;
            }

            PlayerData playerData = GetPlayerDataBySeatId((int)tNotifyAllin.nChair);

            if (tNotifyAllin.nChair != this.mySeatId || ReplayManager.Instance.IsPlayReplay)
                playerData.AddBetChip(tNotifyAllin.nBet);

            playerData.lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.ALLIN;
            this.UpdateThinkerFromNextAction(tNotifyAllin.stNextAction);
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionAllin, tNotifyAllin.nChair, tNotifyAllin.nBet);
        }

        /// <summary>
        /// BeforeFlop fires after the cards and limits are stored but before the round, bets and
        /// statuses change, so listeners still see the last street's bets. Afterwards bets are
        /// cleared, players who have not folded go back to INIT, pots are replaced, a replay turn
        /// is recorded and ActionDrawFlop fires.
        /// </summary>
        private void OnDrawFlop(MiniGameProtoTexas.TCMD_NOTIFY_DRAW_FLOP tNoifyDrawFlop)
        {
            this.publicCards.AddRange(tNoifyDrawFlop.vecPokers);
            this.thinkerSeatId = tNoifyDrawFlop.nNextActionChair;
            this.thinkerMinRaise = tNoifyDrawFlop.nCurrentRoundRaiseWatermark;
            this.thinkerMaxRaise = tNoifyDrawFlop.nCurrentRoundRaiseUpperLimit;
            this.nCurrentRoundCallAmount = tNoifyDrawFlop.nCurrentRoundCallAmount;
            EventDispatcherManager.instance.FireEvent(ModelEvent.BeforeFlop, null);
            this.isRoundGoing = true;
            this.actioningRound = EActioningRound.ROUND2;
            for (int i = 0; i < this.playerDatas.Count; i++)
            {
                this.playerDatas[i].ClearBetChip();
                // Folded players keep FOLD across streets, so their state survives the reset.
                if (this.playerDatas[i].lastActionCmdId != (byte)OpenDataInterface.EPlayerStatus.FOLD)
                {
                    this.playerDatas[i].lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.INIT;
                }
            }
            this.vecPots.Clear();
            this.vecPots.AddRange(tNoifyDrawFlop.vecPots);
            ReplayManager.Instance.AddTGameTurnData();
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionDrawFlop, null);
        }

        /// <summary>
        /// The turn adds one card at index 3 and moves to ROUND3; the rest follows the same order
        /// as the flop.
        /// </summary>
        private void OnDrawTurn(MiniGameProtoTexas.TCMD_NOTIFY_DRAW_TURN tNoifyDrawTurn)
        {
            this.publicCards.Add(tNoifyDrawTurn.poker);
            this.thinkerSeatId = tNoifyDrawTurn.nNextActionChair;
            this.thinkerMinRaise = tNoifyDrawTurn.nCurrentRoundRaiseWatermark;
            this.thinkerMaxRaise = tNoifyDrawTurn.nCurrentRoundRaiseUpperLimit;
            this.nCurrentRoundCallAmount = tNoifyDrawTurn.nCurrentRoundCallAmount;
            EventDispatcherManager.instance.FireEvent(ModelEvent.BeforeTurn, null);
            this.isRoundGoing = true;
            this.actioningRound = EActioningRound.ROUND3;
            for (int i = 0; i < this.playerDatas.Count; i++)
            {
                this.playerDatas[i].ClearBetChip();
                if (this.playerDatas[i].lastActionCmdId != (byte)OpenDataInterface.EPlayerStatus.FOLD)
                {
                    this.playerDatas[i].lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.INIT;
                }
            }
            this.vecPots.Clear();
            this.vecPots.AddRange(tNoifyDrawTurn.vecPots);
            ReplayManager.Instance.AddTGameTurnData();
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionDrawTurn, null);

        }

        /// <summary>
        /// The river adds the fifth card and moves to ROUND4, in the same order as the other draws.
        /// </summary>
        private void OnDrawRiver(MiniGameProtoTexas.TCMD_NOTIFY_DRAW_RIVER tNoifyDrawRiver)
        {
            this.publicCards.Add(tNoifyDrawRiver.poker);
            this.thinkerSeatId = tNoifyDrawRiver.nNextActionChair;
            this.thinkerMinRaise = tNoifyDrawRiver.nCurrentRoundRaiseWatermark;
            this.thinkerMaxRaise = tNoifyDrawRiver.nCurrentRoundRaiseUpperLimit;
            this.nCurrentRoundCallAmount = tNoifyDrawRiver.nCurrentRoundCallAmount;
            EventDispatcherManager.instance.FireEvent(ModelEvent.BeforeRiver, null);
            this.isRoundGoing = true;
            this.actioningRound = EActioningRound.ROUND4;
            for (int i = 0; i < this.playerDatas.Count; i++)
            {
                this.playerDatas[i].ClearBetChip();
                if (this.playerDatas[i].lastActionCmdId != (byte)OpenDataInterface.EPlayerStatus.FOLD)
                {
                    this.playerDatas[i].lastActionCmdId = (int)OpenDataInterface.EPlayerStatus.INIT;
                }
            }
            this.vecPots.Clear();
            this.vecPots.AddRange(tNoifyDrawRiver.vecPots);
            ReplayManager.Instance.AddTGameTurnData();
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionDrawRiver, null);
        }

        /// <summary>
        /// Refreshes the player at the chair. A missing seat is logged, and no event fires.
        /// </summary>
        private void OnUserEnter(MiniGameProtoTexas.TCMD_NOTIFY_USER_ENTER tUserEnter)
        {
            PlayerData playerData = GetPlayerDataBySeatId((int)tUserEnter.nChair);
            if (playerData == null)
            {
                TKLog.Debug("no playerdata on this seat :" + tUserEnter.nChair);
                return;
            }
            playerData.Update(tUserEnter);
            EventDispatcherManager.instance.FireEvent(ModelEvent.UserEnterGame, tUserEnter.nChair, null);
        }

        /// <summary>
        /// On success the named chair becomes the actor. If it is my chair, the extension cost
        /// fields in gameConfig are updated and a balance refresh is requested. The event fires
        /// with the raw notification for every result.
        /// </summary>
        private void onNotifyExtenThinking(MiniGameProtoTexas.TCMD_NOTIFY_EXTENDEDTHINKING tTCMD_NOTIFY_EXTENDEDTHINKING)
        {
            if (tTCMD_NOTIFY_EXTENDEDTHINKING.nResult == 0)
            {
                thinkerSeatId = tTCMD_NOTIFY_EXTENDEDTHINKING.nChair;
                if (tTCMD_NOTIFY_EXTENDEDTHINKING.nChair == this.mySeatId)
                {
                    gameConfig.iCountForFreeDiamond = tTCMD_NOTIFY_EXTENDEDTHINKING.iCountForFreeDiamond;
                    gameConfig.iDelayTimeCost = tTCMD_NOTIFY_EXTENDEDTHINKING.iDelayTimeCost;
                    UserModel.instance.RequestGameBallance();
                }
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.ActionExtentThinking, tTCMD_NOTIFY_EXTENDEDTHINKING);
        }

        private void OnGameReview(MiniGameProtoTexas.TCMD_NOTIFY_GAMEREVIEW gameReview)
        {
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGameReview, gameReview);
        }

        /// <summary>
        /// Ends the hand: revealed hole cards are stored by uin and players are refreshed. The
        /// actor and pots are then cleared before BeforeFinish fires, while isRoundGoing is still
        /// true. After that the round is marked over, missing community cards are filled in, pots
        /// are rebuilt from the finish data and bets are cleared.
        /// </summary>
        private void OnGameFinish(MiniGameProtoTexas.TCMD_NOTIFY_FINISH tFinish)
        {
            requestDeal();
            foreach (MiniGameProtoTexas.THolePoker hp in tFinish.vecPlayerHolePokers)
            {
                PlayerData playerData = GetPlayerDataByUin(hp.uiUin);
                if (playerData != null)
                {
                    playerData.pokerCards.Clear();
                    playerData.pokerCards.AddRange(hp.vecHolePokers);
                }
            }
            foreach (MiniGameProtoTexas.TPlayerInfo playerInfo in tFinish.vecPlayerInfo)
            {
                PlayerData playerData = GetPlayerDataBySeatId((int)playerInfo.nChair);
                if (playerData != null)
                {
                    playerData.Update(playerInfo);
                }
            }
            this.thinkerSeatId = -1;
            this.vecPots.Clear();
            EventDispatcherManager.instance.FireEvent(ModelEvent.BeforeFinish, null);
            this.isRoundGoing = false;
            this.bGameStart = false;

            // Community cards are replaced only when the finish data holds more than are already
            // shown, for example 3 shown and 5 in the finish data.
            if (this.publicCards.Count < tFinish.vecPublicPokers.Count)
            {
                this.publicCards.Clear();
                this.publicCards.AddRange(tFinish.vecPublicPokers);
            }

            for (int i = 0; i < tFinish.vecPots.Count; i++)
            {
                vecPots.Add(tFinish.vecPots[i].nBet);
            }

            for (int i = 0; i < playerDatas.Count; i++)
            {
                playerDatas[i].ClearBetChip();
            }


            // Finds the seated player with the highest winScroe. Because the search starts at
            // -99999, a score at or below that value is never chosen, and on a tie the player
            // earlier in seat order is kept.
            PlayerData pd = this.GetMyPlayerData();
            int index = -1;
            long moneyMax = -99999;
            for (int i = 0; i < this.allPlayers.Count; i++)
            {
                long winScroe = this.allPlayers[i].winScroe;
                if (winScroe > moneyMax)
                {
                    moneyMax = winScroe;
                    index = i;
                }
            }

            if (pd != null)
            {
                ReplayManager.Instance.EndRecord(pd.winScroe, 0, this.allPlayers[index].headUrl, moneyMax);
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.GameFinish, tFinish);
            // The pending exchange is sent after the GameFinish listeners have run.
            if (this.exchangeMoney > 0)
            {
                RequestExchange(this.exchangeMoney);
                this.exchangeMoney = 0;
            }
        }

        /// <summary>
        /// 从tNextAction里面更新信息
        /// </summary>
        /// <param name="tNextAction"></param>
        private void UpdateThinkerFromNextAction(MiniGameProtoTexas.TNextAction tNextAction)
        {
            thinkerSeatId = tNextAction.nNextActionChair;
            thinkerMaxRaise = tNextAction.nCurrentRoundRaiseUpperLimit;
            thinkerMinRaise = tNextAction.nCurrentRoundRaiseWatermark;
            isRoundGoing = tNextAction.bBettingRoundGoing;
            nCurrentRoundCallAmount = tNextAction.nCurrentRoundCallAmount;
            nForceLessEqThanCall = tNextAction.nForceLessEqThanCall;

            // When the betting round or the game has ended, nobody is to act and the call amount
            // is zeroed, overriding the values just copied.
            if (!isRoundGoing || !tNextAction.bGamePlaying)
            {
                thinkerSeatId = -1;
                nCurrentRoundCallAmount = 0;
            }

        }

        /// <summary>
        /// Handles a queued stand-up-to-view reply: it is decoded, recorded for replay, and then
        /// applied.
        /// </summary>
        private void processStandup2ViewEvent(object param1)
        {
            MiniGameClientProto.TMsgResponseStandUp2View standUp = new MiniGameClientProto.TMsgResponseStandUp2View();
            ProtoUtil.BytesToJceStruct((byte[])param1, standUp);
            ReplayManager.Instance.AddTMsgResponseStandUp2View(standUp);
            OnResponseStandUp2View(standUp);
        }

        /// <summary>
        /// Events for another room are dropped. Each event is recorded for replay and then applied,
        /// in order.
        /// </summary>
        private void ProcessRoomEvent(MiniGameClientProto.TMsgPushRoomEvent tMsgPushRoomEvent)
        {
            if (tMsgPushRoomEvent.nRoomId != this.roomId)
            {
                TKLog.Debug("tMsgPushRoomEvent.nRoomId != roomId, drop msg!");
                return;
            }

            for (int i = 0; i < tMsgPushRoomEvent.vecRoomEvent.Count; i++)
            {
                MiniGameClientProto.TRoomEvent tRoomEvent = tMsgPushRoomEvent.vecRoomEvent[i];
                TKLog.Debug("RoomEvent nEventID=" + (MiniGameClientProto.ROOM_EVENTID)tRoomEvent.nEventID);
                TKLog.Debug("RoomEvent playerInfo" + MiniGameClientProto.ProtoUtil.JceStructToString(tRoomEvent.stActPlayer));
                ReplayManager.Instance.AddTRoomEvent(tRoomEvent);

                switch ((MiniGameClientProto.ROOM_EVENTID)tRoomEvent.nEventID)
                {
                    case MiniGameClientProto.ROOM_EVENTID.EV_SITDOWN:
                        OnPlayerAdd(tRoomEvent.nSeatID, tRoomEvent.stActPlayer);
                        break;
                    case MiniGameClientProto.ROOM_EVENTID.EV_STANDUP:
                        OnPlayerLeave(tRoomEvent.nSeatID);
                        break;
                    case MiniGameClientProto.ROOM_EVENTID.EV_BEKICKED:
                        MiniGameClientProto.TKickedReason reason = new MiniGameClientProto.TKickedReason();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(tRoomEvent.vecOptValue.ToArray(), reason);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(reason));
                        OnKickedReason(reason, tRoomEvent.stActPlayer);
                        break;
                    case MiniGameClientProto.ROOM_EVENTID.EV_GAMECLOSE:
                        MiniGameClientProto.TGameCloseData gameCloseData = new MiniGameClientProto.TGameCloseData();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(tRoomEvent.vecOptValue.ToArray(), gameCloseData);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(gameCloseData));
                        OnGameClose(gameCloseData);
                        break;
                    case MiniGameClientProto.ROOM_EVENTID.EV_GAMEOPEN:
                        {
                            MiniGameClientProto.TGameStartTime gameStartTime = new MiniGameClientProto.TGameStartTime();
                            MiniGameClientProto.ProtoUtil.BytesToJceStruct(tRoomEvent.vecOptValue.ToArray(), gameStartTime);
                            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(gameStartTime));
                            // The pushed start time is compared with the current timestamp divided
                            // by 1000. When twice the pushed value is still below it, the current
                            // value is stored instead. Example: with a current value of 1000, a
                            // push of 400 gives 800 < 1000, so 1000 is stored; a push of 600 is
                            // kept as it is.
                            if (gameStartTime.lStartGameTime * 2 < TKUtils.GetTimestamp(System.DateTime.Now) / 1000)
                            {
                                this.gameStartTime = TKUtils.GetTimestamp(System.DateTime.Now) / 1000;
                            }
                            else
                            {
                                this.gameStartTime = gameStartTime.lStartGameTime;
                            }
                        }
                        break;
                    // A coin change refreshes the seated player at that seat; spectators are not
                    // touched here.
                    case MiniGameClientProto.ROOM_EVENTID.EV_COINCHG:
                        PlayerData playerData = GetPlayerDataBySeatId(tRoomEvent.nSeatID);
                        if (playerData != null)
                        {
                            playerData.Update(tRoomEvent.stActPlayer);
                        }
                        break;
                }
            }

        }


        /// <summary>
        /// Decodes the SoMsg, records its round id and dispatches by command after decoding the
        /// inner struct. The think-time counter resets to 1 on game start, betting actions and card
        /// draws, but not on finish, snapshots or the other commands.
        /// </summary>
        private void ProcessGameEvent(MiniGameClientProto.TMsgPushGameEvent tGameEvent)
        {
            MiniGameProtoTexas.SoMsg cmd = new MiniGameProtoTexas.SoMsg();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct(tGameEvent.strData.ToArray(), cmd);
            TKLog.Debug("SoMsg nCmd=" + (MiniGameProtoTexas.CmdType)cmd.nCmd);
            m_gameRoundID = cmd.gameRountId;
            TKLog.Debug("SoMsg roundId:" + m_gameRoundID);
            switch ((MiniGameProtoTexas.CmdType)cmd.nCmd)
            {
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_BASE_INFO:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_BASE_INFO tNotifyBaseInfo = new MiniGameProtoTexas.TCMD_NOTIFY_BASE_INFO();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyBaseInfo);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyBaseInfo));
                        OnBaseInfo(tNotifyBaseInfo);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_EXCHANGE:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_EXCHANGE tNotifyExchange = new MiniGameProtoTexas.TCMD_NOTIFY_EXCHANGE();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyExchange);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyExchange));
                        OnGameExchange(tNotifyExchange);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_GAME_START:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_GAME_START tNotifyGameStart = new MiniGameProtoTexas.TCMD_NOTIFY_GAME_START();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyGameStart);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyGameStart));
                        OnGameStart(tNotifyGameStart);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_BET:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_BET tNotifyBet = new MiniGameProtoTexas.TCMD_NOTIFY_BET();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyBet);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyBet));
                        OnActionBet(tNotifyBet);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_FOLD:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_FOLD tNotifyFold = new MiniGameProtoTexas.TCMD_NOTIFY_FOLD();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyFold);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyFold));
                        OnActionFold(tNotifyFold);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_CALL:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_CALL tNotifyCall = new MiniGameProtoTexas.TCMD_NOTIFY_CALL();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyCall);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyCall));
                        OnActionCall(tNotifyCall);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_CHECK:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_CHECK tNotifyCheck = new MiniGameProtoTexas.TCMD_NOTIFY_CHECK();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyCheck);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyCheck));
                        OnActionCheck(tNotifyCheck);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_ALLIN:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_ALLIN tNotifyAllin = new MiniGameProtoTexas.TCMD_NOTIFY_ALLIN();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyAllin);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyAllin));
                        OnActionAllin(tNotifyAllin);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_DRAW_FLOP:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_DRAW_FLOP tNotifyDrawFlop = new MiniGameProtoTexas.TCMD_NOTIFY_DRAW_FLOP();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyDrawFlop);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyDrawFlop));
                        OnDrawFlop(tNotifyDrawFlop);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_DRAW_TURN:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_DRAW_TURN tNotifyDrawTurn = new MiniGameProtoTexas.TCMD_NOTIFY_DRAW_TURN();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyDrawTurn);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyDrawTurn));
                        OnDrawTurn(tNotifyDrawTurn);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_DRAW_RIVER:
                    {
                        mThinkTimeRoundCount = 1;
                        MiniGameProtoTexas.TCMD_NOTIFY_DRAW_RIVER tNotifyDrawRiver = new MiniGameProtoTexas.TCMD_NOTIFY_DRAW_RIVER();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyDrawRiver);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyDrawRiver));
                        OnDrawRiver(tNotifyDrawRiver);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_FINISH:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_FINISH tFinish = new MiniGameProtoTexas.TCMD_NOTIFY_FINISH();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tFinish);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tFinish));
                        OnGameFinish(tFinish);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_VIEW_INFO:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_VIEW_INFO tNotifyViewInfo = new MiniGameProtoTexas.TCMD_NOTIFY_VIEW_INFO();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyViewInfo);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyViewInfo));
                        OnViewInfo(tNotifyViewInfo);
                    }
                    break;
                // This command is decoded and logged only; it changes no state.
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_DRAW_PERFLOP:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_DRAW_ONLOOKER tNotifyDrawOnLooker = new MiniGameProtoTexas.TCMD_NOTIFY_DRAW_ONLOOKER();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyDrawOnLooker);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyDrawOnLooker));
                    }
                    break;
                // The notification is accepted and ignored.
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_USER_START_GAME:
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_SHOW_PRIVATECARDS:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS tNotifyShowCards =
                            new MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyShowCards);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyShowCards));
                        OnShowPrivateCard(tNotifyShowCards);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_USER_ENTER:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_USER_ENTER tUserEnter =
                           new MiniGameProtoTexas.TCMD_NOTIFY_USER_ENTER();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tUserEnter);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tUserEnter));
                        OnUserEnter(tUserEnter);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_EXTENDEDTHINKING:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_EXTENDEDTHINKING tNotifyExtenThinking =
                            new MiniGameProtoTexas.TCMD_NOTIFY_EXTENDEDTHINKING();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tNotifyExtenThinking);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tNotifyExtenThinking));
                        onNotifyExtenThinking(tNotifyExtenThinking);
                    }
                    break;
                case MiniGameProtoTexas.CmdType.CMD_NOTIFY_GAMEREVIEW:
                    {
                        MiniGameProtoTexas.TCMD_NOTIFY_GAMEREVIEW tGameReview =
                            new MiniGameProtoTexas.TCMD_NOTIFY_GAMEREVIEW();
                        MiniGameClientProto.ProtoUtil.BytesToJceStruct(cmd.vecMsgData.ToArray(), tGameReview);
                        TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tGameReview));
                        OnGameReview(tGameReview);
                    }
                    break;
                // Unknown commands are logged and otherwise ignored.
                default:
                    TKLog.Debug("unknow so msg event," + cmd.nCmd);
                    break;
            }
        }


        /// <summary>
        /// Maps server message ids to handlers. Dictionary.Add throws on a repeated key, so each id
        /// can be registered only once across the base class and this one.
        /// </summary>
        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic,
                                          Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);

            msgidDic.Add(MSGID.MSGID_SITDOWN, OnSitDownHandler);
            msgidDic.Add(MSGID.MSGID_STANDUP, OnStandUpHandler);
            msgidDic.Add(MSGID.MSGID_STANDUP2VIEW, OnStandUp2ViewHandler);
            msgidDic.Add(MSGID.MSGID_PUSH_ROOMEVENT, OnPushRoomEventHandler);
            msgidDic.Add(MSGID.MSGID_PUSH_GAMEEVENT, OnPushGameEventHandler);
            msgidDic.Add(MSGID.MSGID_CAREERRECORD_CURRBILL, OnCareerRecordCurrBillHandler);
            msgidDic.Add(MSGID.MSGID_HOST_START_GAME, OnHostStartGameHandler);
            msgidDic.Add(MSGID.MSGID_PUSH_INTERACT_MSG, OnPushInteractMsgHandler);
            msgidDic.Add(MSGID.MSGID_PUSH_VIEWEVENT, OnPushViewEventHandler);
            msgidDic.Add(MSGID.MSGID_PUSH_GAMECONFIG, onTMsgPushGameConfig);
        }

        /// <summary>
        /// 秀牌了
        /// </summary>
        /// <param name="tNotifyShowCards"></param>
        private void OnShowPrivateCard(MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS tNotifyShowCards)
        {
            EventDispatcherManager.instance.FireEvent(ModelEvent.ShowPrivateCards, tNotifyShowCards);
        }

        /// <summary>
        /// Outside a game the reply is applied at once. Inside a game it waits in the lock queue
        /// behind earlier pushes.
        /// </summary>
        private void OnSitDownHandler(object param1, object param2)
        {
            if (!this.IsInGame())
            {
                MiniGameClientProto.TMsgResponseSitDown tResponseSitDown = new MiniGameClientProto.TMsgResponseSitDown();
                MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, tResponseSitDown);
                OnResponseSitDown(tResponseSitDown);
            }
            else
            {
                //重放坐下响应
                MsgData newMsgData = new MsgData((int)MSGID.MSGID_SITDOWN, param1, param2);
                this.AddLockMsg(newMsgData);
            }
        }

        /// <summary>
        /// Stand-up replies are only logged.
        /// </summary>
        private void OnStandUpHandler(object param1, object param2)
        {
            MiniGameClientProto.TMsgResponseStandUp tResponseStandUp = new MiniGameClientProto.TMsgResponseStandUp();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, tResponseStandUp);
            OnResponseStandUp(tResponseStandUp);
        }

        private void OnStandUp2ViewHandler(object param1, object param2)
        {
            //对于站起旁观推送消息，自己是需要等到自己的动作演出完成之后再处理，并且由于重放消息是按照SoMsg来处理的
            //所以此响应只能放在等待队列里面
            MsgData newMsgData = new MsgData((int)MSGID.MSGID_STANDUP2VIEW, param1, param2);
            this.AddLockMsg(newMsgData);
        }

        /// <summary>
        /// Room events always go through the lock queue, so they are dropped when no table is set.
        /// </summary>
        private void OnPushRoomEventHandler(object param1, object param2)
        {
            this.AddLockMsg(new MsgData((int)MSGID.MSGID_PUSH_ROOMEVENT, param1, param2));
        }

        /// <summary>
        /// Records the push for replay as soon as it arrives. Exchange notifications are handled at
        /// once and skip the pause; every other command waits in the queue. The push is decoded
        /// here only to read its command and is decoded again when handled.
        /// </summary>
        private void OnPushGameEventHandler(object param1, object param2)
        {
            MiniGameClientProto.TMsgPushGameEvent msgPushGameEvent = new MiniGameClientProto.TMsgPushGameEvent();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, msgPushGameEvent);


            MiniGameProtoTexas.SoMsg cmd = new MiniGameProtoTexas.SoMsg();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct(msgPushGameEvent.strData.ToArray(), cmd);

            ReplayManager.Instance.AddTMsgPushGameEvent(msgPushGameEvent);

            MsgData msgData = new MsgData((int)MSGID.MSGID_PUSH_GAMEEVENT, param1, param2);

            if (cmd.nCmd == (int)MiniGameProtoTexas.CmdType.CMD_NOTIFY_EXCHANGE)
            {
                HandleMsgData(msgData);
            }
            else
            {
                this.AddLockMsg(msgData);
            }
        }

        /// <summary>
        /// Queues only while tableId is set; outside a game the message is discarded rather than
        /// handled.
        /// </summary>
        private void AddLockMsg(MsgData msgData)
        {
            if (this.IsInGame())
            {
                TKLog.Debug("add lock msg:" + (MSGID)msgData.msgId);
                lockMsgs.Add(msgData);
            }
        }

        private void OnCareerRecordCurrBillHandler(object param1, object param2)
        {
            MiniGameClientProto.TMsgTransmitMsg tMsgTransmitMsg = new MiniGameClientProto.TMsgTransmitMsg();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, tMsgTransmitMsg);

            MiniGameClientProto.TBoardInfo tBoardInfo = new MiniGameClientProto.TBoardInfo();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct(tMsgTransmitMsg.vMsgData.ToArray(), tBoardInfo);
            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tBoardInfo));

            OnResponseCurrBill(tBoardInfo);
        }

        /// <summary>
        /// Host-start replies are queued like pushes, so groupIsStart changes in order with the
        /// other events.
        /// </summary>
        private void OnHostStartGameHandler(object param1, object param2)
        {
            this.AddLockMsg(new MsgData((int)MSGID.MSGID_HOST_START_GAME, param1, param2));
        }


        /// <summary>
        /// Incoming interactions go to OnInteract, which skips my own.
        /// </summary>
        private void OnPushInteractMsgHandler(object param1, object param2)
        {
            MiniGameClientProto.TMsgPushInteract pushInterMsg = new MiniGameClientProto.TMsgPushInteract();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, pushInterMsg);
            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(pushInterMsg));
            OnInteract(pushInterMsg);
        }

        private void OnPushViewEventHandler(object param1, object param2)
        {
            MiniGameClientProto.TViewEvent pushViewEvent = new MiniGameClientProto.TViewEvent();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, pushViewEvent);
            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(pushViewEvent));
            OnPushViewEvent(pushViewEvent);
        }

        /// <summary>
        /// Adds pause time to the queue, and successive calls accumulate. Example: two calls with
        /// 1.5 pause the queue for 3 seconds of frame time.
        /// </summary>
        public void LockMSGID(float nSecond)
        {
            m_lockMSGIDSecond += nSecond;
            TKLog.Debug("m_lockMSGIDSecond adding: " + m_lockMSGIDSecond);
        }


        /// <summary>
        /// Subtracts from the pause without going below 0. Any value under 0.001, including 0,
        /// clears the pause completely.
        /// </summary>
        public void Unlock(float nSecond)
        {
            if (nSecond < 0.001)
            {
                m_lockMSGIDSecond = 0;
            }
            else
            {
                m_lockMSGIDSecond -= nSecond;
                if (m_lockMSGIDSecond < 0)
                {
                    m_lockMSGIDSecond = 0;
                }
            }
            TKLog.Debug("m_lockMSGIDSecond Unlock: " + m_lockMSGIDSecond);
        }


        /// <summary>
        /// Handles at most one queued message per call, and only when no pause remains; it then
        /// counts the pause down by Time.deltaTime. Example: a 0.5 s pause at 60 frames per second
        /// holds messages back for about 30 calls.
        /// </summary>
        public void Update()
        {
            if (lockMsgs.Count > 0 && m_lockMSGIDSecond <= 0)
            {
                MsgData msgData = lockMsgs[0];
                lockMsgs.RemoveAt(0);
                HandleMsgData(msgData);
            }

            if (m_lockMSGIDSecond > 0)
            {
                m_lockMSGIDSecond -= Time.deltaTime;
                m_lockMSGIDSecond = Mathf.Max(0, m_lockMSGIDSecond);
            }
        }

        /// <summary>
        /// Decodes a queued message according to its id and routes it: room and game pushes go to
        /// their processors, and replies go to their response handlers.
        /// </summary>
        private void HandleMsgData(MsgData msgData)
        {
            switch ((MSGID)msgData.msgId)
            {
                case MSGID.MSGID_PUSH_ROOMEVENT:
                    MiniGameClientProto.TMsgPushRoomEvent tMsgPushRoomEvent = new MiniGameClientProto.TMsgPushRoomEvent();
                    MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])msgData.param1, tMsgPushRoomEvent);
                    this.ProcessRoomEvent(tMsgPushRoomEvent);
                    break;
                case MSGID.MSGID_PUSH_GAMEEVENT:
                    MiniGameClientProto.TMsgPushGameEvent msgPushGameEvent = new MiniGameClientProto.TMsgPushGameEvent();
                    MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])msgData.param1, msgPushGameEvent);
                    this.ProcessGameEvent(msgPushGameEvent);
                    break;
                case MSGID.MSGID_HOST_START_GAME:
                    MiniGameClientProto.TMsgResponseHostStartGame response = new MiniGameClientProto.TMsgResponseHostStartGame();
                    MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])msgData.param1, response);
                    TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(response));
                    OnResponseHostStartGame(response);
                    break;
                case MSGID.MSGID_STANDUP2VIEW:
                    this.processStandup2ViewEvent(msgData.param1);
                    break;
                case MSGID.MSGID_SITDOWN:
                    MiniGameClientProto.TMsgResponseSitDown tResponseSitDown = new MiniGameClientProto.TMsgResponseSitDown();
                    MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])msgData.param1, tResponseSitDown);
                    OnResponseSitDown(tResponseSitDown);
                    break;
                default:
                    TKLog.Debug("unknow eventkey," + msgData.msgId);
                    break;
            }
        }
        /// <summary>
        /// 互动
        /// </summary>
        /// <param name="tMsg"></param>
        public void OnInteract(MiniGameClientProto.TMsgPushInteract tMsg)
        {
            // Pushes from my own uin are skipped because RequestInteract already raised the event
            // locally.
            if (tMsg.iSrcUin != LoginModel.instance.uin)
            {
                EventDispatcherManager.instance.FireEvent(ModelEvent.OnInteract, tMsg);
            }
        }

        /// <summary>
        /// Sit-down and coin-change view events both add the spectator when unknown, or refresh it
        /// otherwise, and set bInGame. A view stand-up only clears bInGame and keeps the entry.
        /// Other event ids are ignored.
        /// </summary>
        public void OnPushViewEvent(MiniGameClientProto.TViewEvent tViewEvent)
        {
            PlayerData playerData = GetPlayerDataInViewListByUin(tViewEvent.iUin);
            if (tViewEvent.nEventID == (int)MiniGameClientProto.VIEW_EVENTID.EV_VIEW_SITDOWN)
            {
                if (playerData == null)
                {
                    playerData = new PlayerData();
                    playerData.Update(tViewEvent);
                    playerData.bInGame = true;
                    this.viewList.Add(playerData);
                }
                else
                {
                    playerData.bInGame = true;
                    playerData.Update(tViewEvent);
                }
            }
            else if (tViewEvent.nEventID == (int)MiniGameClientProto.VIEW_EVENTID.EV_VIEW_STANDUP)
            {
                if (playerData != null)
                {
                    playerData.bInGame = false;
                }
            }
            else if (tViewEvent.nEventID == (int)MiniGameClientProto.VIEW_EVENTID.EV_VIEW_COINCHG)
            {

                if (playerData == null)
                {
                    playerData = new PlayerData();
                    playerData.Update(tViewEvent);
                    playerData.bInGame = true;
                    this.viewList.Add(playerData);
                }
                else
                {
                    playerData.bInGame = true;
                    playerData.Update(tViewEvent);
                }
            }
        }

        /// <summary>
        /// Removes the spectator with that uin and returns it so the caller can reuse the object;
        /// returns null when the uin is absent.
        /// </summary>
        private PlayerData RemoveViewPlayer(long uin)
        {
            PlayerData playerData = GetPlayerDataInViewListByUin(uin);
            if (playerData != null)
            {
                this.viewList.Remove(playerData);
                return playerData;
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole config object; onNotifyExtenThinking later edits fields of whichever
        /// object is current.
        /// </summary>
        private void onTMsgPushGameConfig(object param1, object param2)
        {
            MiniGameClientProto.TMsgPushGameConfig cmd = new MiniGameClientProto.TMsgPushGameConfig();
            MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, cmd);
            TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(cmd));
            gameConfig = cmd;
        }

        /// <summary>
        /// 动作预操作
        /// </summary>
        /// <param name="operationType"></param>
        public void sendPreOperationRequest(int operationType, long uChip)
        {
            // Sends a pre-selected action with my uin and a chip amount, using the same wrapping
            // as live actions.
            MiniGameProtoTexas.TCMD_REQUEST_PRE_OPERATION cmd = new MiniGameProtoTexas.TCMD_REQUEST_PRE_OPERATION();
            cmd.uiUin = LoginModel.instance.uin;
            cmd.operationType = operationType;
            cmd.uChip = uChip;
            RequestAction(cmd, MiniGameProtoTexas.CmdType.CMD_REQUEST_PRE_OPERATION);
        }

        /// <summary>
        /// The cancel request uses operation type 0 and leaves the chip field at its default.
        /// </summary>
        public void sendCanclePreOperationRequest()
        {
            MiniGameProtoTexas.TCMD_REQUEST_PRE_OPERATION cmd = new MiniGameProtoTexas.TCMD_REQUEST_PRE_OPERATION();
            cmd.uiUin = LoginModel.instance.uin;
            cmd.operationType = 0;
            RequestAction(cmd, MiniGameProtoTexas.CmdType.CMD_REQUEST_PRE_OPERATION);
        }

        /// <summary>
        /// 获取手牌牌型
        /// </summary>
        /// <param name="handCards"></param>
        /// <param name="indexList"></param>
        /// <returns></returns>
        public string GetPokerCardsTypeString(List<int> handCards, out List<int> indexList)
        {
            // Forwards to GetPokerCardsType, which appends the community cards to handCards and
            // sorts that list in place.
            return GetPokerCardsTypeString(GetPokerCardsType(handCards, out indexList));
        }

        /// <summary>
        /// 获取7张牌牌型
        /// </summary>
        /// <param name="allCards"></param>
        /// <returns></returns>
        public string GetPokerCardTypeStringAllCards(List<int> allCards)
        {
            // Sorts the caller's list in place. The searchers run from strongest to weakest and
            // the first match sets the type; when none matches, the type stays Zitch.
            allCards.Sort();
            List<int> indexList;
            MY_CARD_TYPE cardType = MY_CARD_TYPE.Zitch;
            if (TexasHoldUtil.RoyalStraightFlushSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.RoyalStraightFlush;
            }
            else if (TexasHoldUtil.StraightFlushSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.StraightFlush;
            }
            else if (TexasHoldUtil.FourOfAKindSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.FourOfAKind;
            }
            else if (TexasHoldUtil.FullHouseSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.FullOfHouse;
            }
            else if (TexasHoldUtil.FlushSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.Flush;
            }
            else if (TexasHoldUtil.StraightSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.Straight;
            }
            else if (TexasHoldUtil.ThreeOfAKindSearch(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.ThreeOfAKind;
            }
            else if (TexasHoldUtil.TwoPairSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.TwoPair;
            }
            else if (TexasHoldUtil.OnePairSearcher(allCards, out indexList))
            {
                cardType = MY_CARD_TYPE.OnePair;
            }

            return GetPokerCardsTypeString(cardType);

        }

        /// <summary>
        /// Maps each hand type to its display string; any value not listed falls back to the none
        /// string.
        /// </summary>
        public string GetPokerCardsTypeString(MY_CARD_TYPE type)
        {
            switch (type)
            {
                case MY_CARD_TYPE.Zitch:
                    return LGame.CARDTYPE_NONE;
                case MY_CARD_TYPE.OnePair:
                    return LGame.CARDTYPE_PAIR;
                case MY_CARD_TYPE.TwoPair:
                    return LGame.CARDTYPE_TWOPAIR;
                case MY_CARD_TYPE.Flush:
                    return LGame.CARDTYPE_Flush;
                case MY_CARD_TYPE.Straight:
                    return LGame.CARDTYPE_Straight;
                case MY_CARD_TYPE.StraightFlush:
                    return LGame.CARDTYPE_StraightFlush;
                case MY_CARD_TYPE.ThreeOfAKind:
                    return LGame.CARDTYPE_ThreeOfAKind;
                case MY_CARD_TYPE.FourOfAKind:
                    return LGame.CARDTYPE_FourOfAKind;
                case MY_CARD_TYPE.FullOfHouse:
                    return LGame.CARDTYPE_FullOfHouse;
                case MY_CARD_TYPE.RoyalStraightFlush:
                    return LGame.CARDTYPE_RoyalStraightFlush;
                default:
                    return LGame.CARDTYPE_NONE;
            }
        }

        /// <summary>
        /// 获取手牌牌型
        /// </summary>
        /// <param name="handCards"></param>
        /// <param name="indexList"></param>
        /// <returns></returns>
        public MY_CARD_TYPE GetPokerCardsType(List<int> handCards, out List<int> indexList)
        {
            // Changes handCards itself: the community cards are appended and the list is sorted
            // before the searchers run from strongest to weakest.
            handCards.AddRange(this.publicCards);
            handCards.Sort();
            if (TexasHoldUtil.RoyalStraightFlushSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.RoyalStraightFlush;

            }
            else if (TexasHoldUtil.StraightFlushSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.StraightFlush;

            }
            else if (TexasHoldUtil.FourOfAKindSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.FourOfAKind;

            }
            else if (TexasHoldUtil.FullHouseSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.FullOfHouse;

            }
            else if (TexasHoldUtil.FlushSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.Flush;

            }
            else if (TexasHoldUtil.StraightSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.Straight;

            }
            else if (TexasHoldUtil.ThreeOfAKindSearch(handCards, out indexList))
            {
                return MY_CARD_TYPE.ThreeOfAKind;

            }
            else if (TexasHoldUtil.TwoPairSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.TwoPair;

            }
            else if (TexasHoldUtil.OnePairSearcher(handCards, out indexList))
            {
                return MY_CARD_TYPE.OnePair;

            }
            else
            {
                // When no pattern is found, the indexList from the last searcher is filled from
                // the end of the sorted list until it holds five entries, which are the highest
                // card values. Example: seven cards and an empty list take the last five.
                for (int i = handCards.Count - 1; i >= 0 && indexList.Count < 5; i--)
                {
                    indexList.Add(handCards[i]);
                }
                return MY_CARD_TYPE.Zitch;
            }
        }


        /// <summary>
        /// Debug dump of the main table fields followed by each player's text; tableTotalChip is
        /// recalculated while the text is built.
        /// </summary>
        public string ToLogString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("***********************TableModel begin***********************");
            stringBuilder.AppendLine("mySeatId:" + this.mySeatId);
            stringBuilder.AppendLine("zoneId:" + this.zoneId);
            stringBuilder.AppendLine("thinkerSeatId:" + this.thinkerSeatId);
            stringBuilder.AppendLine("tableTotalChip:" + this.tableTotalChip);
            stringBuilder.AppendLine("dealerPosition:" + this.dealerPosition);
            stringBuilder.AppendLine("thinkerMaxRaise:" + this.thinkerMaxRaise);
            stringBuilder.AppendLine("thinkerMinRaise:" + this.thinkerMinRaise);
            stringBuilder.AppendLine("***********************TableModel end***********************");
            stringBuilder.AppendLine("***********************PlayerDatas begin***********************");

            foreach (PlayerData playerData in this.allPlayers)
            {
                stringBuilder.AppendLine(playerData.ToString());
                stringBuilder.AppendLine("===");
            }

            stringBuilder.AppendLine("***********************PlayerDatas end***********************");
            return stringBuilder.ToString();
        }

    }

}
