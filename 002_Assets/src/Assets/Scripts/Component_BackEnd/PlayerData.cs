/*
 * Holds one player's state on the client and keeps it in step with server messages. Each Update
 * overload copies only the fields its message type carries and leaves the rest untouched, so one
 * player is built up from several messages. Chip bookkeeping moves amounts between totalChip and
 * betChip through AddBetChip and SetBetChip, and ClearBetChip resets only the bet counter.
 * startChipInRound and exchangeMoney feed winScroe. Sorting uses roundCoinHistory, while equality
 * uses uin alone.
 */
using MiniGameProtoTexas;
using System;
using System.Collections.Generic;

namespace TelroNor
{

    /// <summary>
    /// CompareTo and Equals use different keys, so two players with the same roundCoinHistory
    /// compare as 0 yet are unequal unless their uin also matches.
    /// </summary>
    public class PlayerData : IComparable<PlayerData>, IEquatable<PlayerData>
    {
        //player uin
        public long uin
        {
            get;
            private set;
        }
        //座位id
        public int seatId
        {
            get;
            set;
        }
        //昵称
        public string name
        {
            get;
            private set;
        }
        //现有现金
        public long totalMoney
        {
            get;
            set;
        }

        //当前筹码
        //当前总筹码。restbet（休息时不用扣的筹码，未下注的部分，下注后需手动减掉serverbet）
        public long totalChip
        {
            get;
            set;
        }

        /// <summary>
        /// 每一轮开始前的筹码
        /// </summary>
        public long startChipInRound
        {
            get;
            set;
        }

        public bool isLookOn
        {
            get;
            set;
        }

        public int lastActionCmdId
        {
            get;
            set;
        }

        //当前下注筹码
        public long betChip
        {
            get;
            private set;
        }

        //进入房间所带的筹码。
        public long buyedChip
        {
            get;
            set;
        }

        public string headUrl
        {
            get;
            set;
        }

        public int vpip
        {
            get;
            set;
        }

        //加注
        public int pfr
        {
            get;
            set;
        }

        public int af
        {
            get;
            set;
        }

        public int cb
        {
            get;
            set;
        }

        public int wtsd
        {
            get;
            set;
        }
        public int bb
        {
            get;
            set;
        }

        public int win
        {
            get;
            set;
        }

        public bool bInGame
        {
            get;
            set;
        }

        public long exchangeMoney
        {
            get;
            set;
        }

        public int foldRound
        {
            get;
            set;
        }


        //每轮本地计算数据
        public List<int> pokerCards = new List<int>();

        /// <summary>
        /// 本局赢了多少钱
        /// </summary>
        public long roundCoin;

        public long buyinChips;

        public long roundCoinHistory;

        public bool bMan
        {
            get;
            set;
        }

        /// <summary>
        /// Fills identity fields from a client-side player record. headUrl is replaced only by a
        /// non-null, non-empty value, so an earlier face URL survives a record that has none.
        /// </summary>
        public void Update(MiniGameClientProto.TPlayerInfo tPlayerInfo)
        {
            name = string.Empty;

            uin = tPlayerInfo.iUin;
            seatId = tPlayerInfo.nSeatID;
            name = tPlayerInfo.strName;

            totalMoney = tPlayerInfo.lMoney;

            bMan = (tPlayerInfo.cGaneder == 1);

            if (tPlayerInfo.sFaceUrl != null && tPlayerInfo.sFaceUrl != string.Empty)
            {
                headUrl = tPlayerInfo.sFaceUrl;
            }
        }

        /// <summary>
        /// Takes chips, money and the look-on flag from a Texas player record. name is set to empty
        /// only while it is still null, so a name from an earlier Update is kept.
        /// </summary>
        public void Update(MiniGameProtoTexas.TPlayerInfo tPlayerInfo)
        {
            if (name == null)
            {
                name = string.Empty;
            }
            totalChip = tPlayerInfo.nRestBet;
            totalMoney = tPlayerInfo.nMoney;
            isLookOn = tPlayerInfo.bLookOn == (byte)1;

            Update(tPlayerInfo.stProfessionalStatistics);

        }

        /// <summary>
        /// startChipInRound is rebuilt as rest plus everything bet this hand. For example, nRestBet
        /// 800 and nAllRoundsBetSum 200 give 1000. ReplayManager.CreateViewInfo inverts this to
        /// restore nAllRoundsBetSum. exchangeMoney is reset to 0 on every status message.
        /// </summary>
        public void Update(MiniGameProtoTexas.TPlayerStatus tPlayerStatus)
        {
            bool bTrue = true;
            lastActionCmdId = tPlayerStatus.nLastActionId;
            exchangeMoney = 0;

            //游戏一开始确定当局押码数
            startChipInRound = tPlayerStatus.nRestBet + tPlayerStatus.nAllRoundsBetSum;
            isLookOn = tPlayerStatus.bLookOn == bTrue;

            totalChip = tPlayerStatus.nRestBet;
            betChip = tPlayerStatus.nCurrentRoundBetSum;

            Update(tPlayerStatus.stProfessionalStatistics);
        }

        /// <summary>
        /// Net result of the hand. With startChipInRound 1000, totalChip 1500 and exchangeMoney 0
        /// it returns 500, and a smaller stack gives a negative value.
        /// </summary>
        public long winScroe
        {
            get { return totalChip - exchangeMoney - startChipInRound; }
        }

        /// <summary>
        /// roundCoinHistory, set only here, is the key CompareTo sorts by.
        /// </summary>
        public void Update(MiniGameClientProto.TPlayerRoundInfo tPlayerRoundInfo)
        {
            roundCoin = tPlayerRoundInfo.roundCoin;
            buyinChips = tPlayerRoundInfo.buyinChips;
            roundCoinHistory = tPlayerRoundInfo.roundCoinHistory;

        }

        //更新玩家的统计数据
        public void Update(MiniGameProtoTexas.TProfessionalStatistics tps)
        {
            // A missing statistics block leaves all previous statistic values unchanged.
            if (tps == null)
            {
                return;
            }
            vpip = tps.vpip;
            pfr = tps.pfr;

            af = tps.af;
            cb = tps.cb;
            
            wtsd = tps.wtsd;
            bb=tps.bb;
            win = tps.win;
        }

        public void Update(MiniGameClientProto.TViewEvent tView)
        {
            name = string.Empty;
            uin = tView.iUin;
            name = tView.strNickName;
            headUrl = tView.faceUrl;
        }

        /// <summary>
        /// The whole stack on entry counts as the starting amount, so winScroe stays 0 until chips
        /// change while exchangeMoney is 0.
        /// </summary>
        public void Update(MiniGameProtoTexas.TCMD_NOTIFY_USER_ENTER tUserEnter)
        {
            //初始化筹码
            totalChip = tUserEnter.nRestBet;
            startChipInRound = tUserEnter.nRestBet;//一开始进来的筹码量
            totalMoney = tUserEnter.nMoney;
            Update(tUserEnter.stProfessionalStatistics);
        }

        /// <summary>
        /// Moves chip from the stack into the current bet, keeping totalChip plus betChip
        /// unchanged.
        /// </summary>
        public void AddBetChip(long chip)
        {
            betChip += chip;
            totalChip -= chip;
        }

        /// <summary>
        /// Sets an absolute bet and charges only the difference. For example, with betChip 20,
        /// SetBetChip(50) takes 30 from totalChip. A value below the current bet returns the
        /// difference to the stack.
        /// </summary>
        public void SetBetChip(long chip)
        {
            long diff = chip - betChip;

            totalChip -= diff;
            betChip = chip;
        }

        /// <summary>
        /// Credits the stack only, and betChip is not touched.
        /// </summary>
        public void AddTotalChip(long chip)
        {
            totalChip += chip;
        }

        //开始新的一轮清零
        public void ClearBetChip()
        {
            // Chips already taken out of totalChip by AddBetChip or SetBetChip stay out; only the
            // per-round bet counter returns to 0.
            betChip = 0;
        }

        /// <summary>
        /// A null other makes this instance compare as greater, so nulls sort first in ascending
        /// order.
        /// </summary>
        public int CompareTo(PlayerData other)
        {
            if (other == null)
            {
                return 1;
            }
            return this.roundCoinHistory.CompareTo(other.roundCoinHistory);

        }

        /// <summary>
        /// Identity is the uin alone, whatever the seat, name or chips.
        /// </summary>
        public bool Equals(PlayerData other)
        {
            if (other == null)
            {
                return false;
            }
            return this.uin == other.uin;
        }
    }
}
