// Game server stand-in: a player's record, computed from the hands the tables dealt (TableGame.FinishedHands): the
// boards he was dealt in (newest first, with his hands and winnings), a board's bill (TBoardInfo: each player's buy-in
// and winnings, most won first; hands, biggest pot — the table's own bill can answer the same), his results against
// each opponent, and his professional statistics for the rich info. A buy-in is the chips a player came to his first
// hand with plus what was added between hands; the winnings are the sum of his hands' changes.
using System;
using System.Collections.Generic;
using System.Linq;
using MiniGameClientProto;
using MiniGameHttpProto;
using MiniGameProtoTexas;

namespace GameServer
{
    public static class Careers
    {
        public class Played
        {
            public Board Board;
            public List<HandRecord> Hands;      // 发给他牌的那几手
            public long Profit;
        }

        // 他打过牌的牌局，新开的在前
        public static List<Played> Of(uint uin)
        {
            List<Played> played = new List<Played>();
            foreach (Board board in Boards.All())
            {
                List<HandRecord> hands = board.Game.FinishedHands().FindAll(h => h.Players.Any(p => p.Uin == uin));
                if (hands.Count > 0)
                    played.Add(new Played { Board = board, Hands = hands, Profit = Profit(hands, uin) });
            }
            return played.OrderByDescending(p => OpenTime(p.Board)).ThenByDescending(p => p.Board.RoomId).ToList();
        }

        public static long OpenTime(Board board)
        {
            return board.StartTime != 0 ? board.StartTime : board.CreateTime;
        }

        public static HandRecord.PlayerResult Me(HandRecord hand, uint uin)
        {
            return hand.Players.First(p => p.Uin == uin);
        }

        // 牌局账单
        public static TBoardInfo BoardInfo(Board board)
        {
            List<HandRecord> hands = board.Game.FinishedHands();
            TBoardInfo info = new TBoardInfo();
            info.strBillId = board.Id;
            info.strGameName = board.Name;
            info.lOpenGameTime = OpenTime(board);
            info.iGameDuration = board.Duration;
            info.iNumOfRound = hands.Count;
            info.lRestTime = board.StartTime == 0 ? board.Duration * 60L : Math.Max(0, board.StartTime + board.Duration * 60L - Boards.Now());
            info.iSmallBlind = board.SmallBlind;
            info.iBigBlind = board.BigBlind;
            info.lGroupFund = board.GroupFund;
            info.lCurMaxPot = hands.Select(h => h.Pots.Sum()).DefaultIfEmpty(0).Max();
            info.vecBillInfo = hands.SelectMany(h => h.Players).Select(p => p.Uin).Distinct().Select(uin => new MiniGameClientProto.TPlayerRoundInfo
            {
                lUin = uin, gameNickName = Profiles.Get(uin).Name, buyinChips = (int)BuyIn(hands, uin), roundCoin = (int)Profit(hands, uin),
                roundCoinHistory = (int)Profit(hands, uin), strfaceUrl = "",
            }).OrderByDescending(p => p.roundCoinHistory).ToList();
            info.iTotalBuyin = info.vecBillInfo.Sum(p => p.buyinChips);
            info.iAvgChips = info.vecBillInfo.Count > 0 ? info.iTotalBuyin / info.vecBillInfo.Count : 0;
            return info;
        }

        private static long Profit(List<HandRecord> hands, uint uin)
        {
            return hands.SelectMany(h => h.Players).Where(p => p.Uin == uin).Sum(p => p.Change);
        }

        private static long BuyIn(List<HandRecord> hands, uint uin)
        {
            long buyIn = 0;
            long last = 0;
            foreach (HandRecord.PlayerResult p in hands.SelectMany(h => h.Players).Where(p => p.Uin == uin))
            {
                buyIn += Math.Max(0, p.StartChips - last);
                last = p.EndChips;
            }
            return buyIn;
        }

        // 对手：同桌的局数，他从对手那里赢（正）或输（负）的局数和筹码；一手里输家的筹码按赢家赢的比例分给各赢家
        public static List<TCareerRecord> Opponents(uint uin, long since)
        {
            Dictionary<uint, TCareerRecord> records = new Dictionary<uint, TCareerRecord>();
            foreach (Played played in Of(uin).Where(p => OpenTime(p.Board) >= since))
            {
                Dictionary<uint, double> won = new Dictionary<uint, double>();
                foreach (HandRecord hand in played.Hands)
                {
                    long gains = hand.Players.Sum(p => Math.Max(0, p.Change));
                    long mine = Me(hand, uin).Change;
                    foreach (HandRecord.PlayerResult other in hand.Players.Where(p => p.Uin != uin))
                    {
                        double flow = gains == 0 ? 0 : (double)(Math.Max(0, -other.Change) * Math.Max(0, mine) - Math.Max(0, -mine) * Math.Max(0, other.Change)) / gains;
                        won[other.Uin] = won.GetValueOrDefault(other.Uin) + flow;
                    }
                }
                foreach (KeyValuePair<uint, double> pair in won)
                {
                    TCareerRecord record;
                    if (!records.TryGetValue(pair.Key, out record))
                        records[pair.Key] = record = new TCareerRecord { lUin = pair.Key, strNickName = Profiles.Get(pair.Key).Name, strHeadPic = "" };
                    long profit = (long)Math.Round(pair.Value);
                    record.iGameCount++;
                    record.iWinCount += profit > 0 ? 1 : 0;
                    record.iLoseCount += profit < 0 ? 1 : 0;
                    record.lProfit += profit;
                }
            }
            return records.Values.ToList();
        }

        // 职业统计：入池（翻牌前主动放筹码）、翻牌前加注、翻牌续投（翻牌前加注后翻牌圈又下注）、3-bet、看到翻牌后摊牌、
        // 赢的手数；全下；起手牌（CardTypeItem 的类别）；五张公共牌都发了时他最大的牌型
        public static void AddStatistics(TUserGameInfo info, uint uin)
        {
            List<Played> played = Of(uin);
            List<HandRecord> hands = played.SelectMany(p => p.Hands).ToList();
            int vpip = 0, pfr = 0, cbet = 0, threeBet = 0, sawFlop = 0, showdown = 0, won = 0;
            AllinDataInfo allin = new AllinDataInfo();
            Dictionary<int, HandCardInfo> starts = new Dictionary<int, HandCardInfo>();
            HandRank best = null;
            foreach (HandRecord hand in hands)
            {
                HandRecord.PlayerResult me = Me(hand, uin);
                List<HandRecord.ActionRecord> mine = hand.Actions.FindAll(a => a.Uin == uin && !a.Blind);
                bool raised = mine.Any(a => a.Street == 1 && Raise(a.Cmd));
                bool win = hand.Winners.Contains(uin);
                int firstRaise = hand.Actions.FindIndex(a => a.Street == 1 && !a.Blind && a.Uin != uin && Raise(a.Cmd));
                vpip += mine.Any(a => a.Street == 1 && a.Cmd != CmdType.CMD_REQUEST_FOLD && a.Cmd != CmdType.CMD_REQUEST_CHECK) ? 1 : 0;
                pfr += raised ? 1 : 0;
                cbet += raised && mine.Any(a => a.Street == 2 && Raise(a.Cmd)) ? 1 : 0;
                threeBet += firstRaise >= 0 && hand.Actions.Skip(firstRaise).Any(a => a.Uin == uin && a.Street == 1 && Raise(a.Cmd)) ? 1 : 0;
                sawFlop += hand.PublicCards.Count >= 3 && me.FoldRound != 1 ? 1 : 0;
                showdown += hand.Showdown && me.FoldRound < 0 ? 1 : 0;
                won += win ? 1 : 0;
                if (mine.Any(a => a.Cmd == CmdType.CMD_REQUEST_ALLIN))
                {
                    allin.iAllinCount++;
                    allin.iAllinWin += win ? 1 : 0;
                    allin.iAllinLost += win ? 0 : 1;
                    allin.iAllinProfit += (int)me.Change;
                }
                int type = StartType(me.Cards);
                if (type >= 0)
                {
                    HandCardInfo start;
                    if (!starts.TryGetValue(type, out start))
                        starts[type] = start = new HandCardInfo { iHandCardType = type };
                    start.iHandCardCount++;
                    start.iHandCardWinCount += win ? 1 : 0;
                    start.iHandCardProfit += (int)me.Change;
                }
                if (hand.PublicCards.Count == 5 && me.FoldRound < 0)
                {
                    HandRank rank = HandRank.Of(me.Cards.Concat(hand.PublicCards));
                    if (best == null || rank.CompareTo(best) > 0)
                        best = rank;
                }
            }
            TProfessionalStatistics statistics = new TProfessionalStatistics
            {
                vpip = Percent(vpip, hands.Count), pfr = Percent(pfr, hands.Count), cb = Percent(cbet, pfr), wtsd = Percent(showdown, sawFlop), win = Percent(won, hands.Count),
            };
            info.iTotalGames = hands.Count;
            info.iVpip = vpip;
            info.iPreFlopRaise = pfr;
            info.iContinueBetting = cbet;
            info.iRaise = threeBet;
            info.iShowdown = showdown;
            info.AllinData = allin;
            info.vecHandCardData = starts.Values.ToList();
            info.stInfoExt = new TPlayerInfoExt { vecBestPokers = best != null ? best.Best : new List<int>(), stProfessionalStatistics = statistics };
            info.vecMsgGameData = new List<byte>(Session.Bytes(info.stInfoExt));
            info.iTotalBillNum = played.Count;
            info.lSingleBoardMaxiProfit = played.Select(p => p.Profit).DefaultIfEmpty(0).Max();
        }

        private static bool Raise(CmdType cmd)
        {
            return cmd == CmdType.CMD_REQUEST_BET || cmd == CmdType.CMD_REQUEST_ALLIN;
        }

        private static int Percent(int count, int of)
        {
            return of == 0 ? 0 : count * 100 / of;
        }

        // 起手牌类别（CardTypeItem）：AA 0，AK 1，KK 2，QQ 3，JJ 4，TT 5，同花非连张 7，连张非同花 8，同花连张 9，99 10，AQ 11，
        // KQ 12，88 13 … 22 19；别的 -1。点数 0 是 "2"，12 是 "A"
        private static int StartType(List<int> cards)
        {
            if (cards.Count != 2)
                return -1;
            int high = Math.Max(cards[0] / 4, cards[1] / 4);
            int low = Math.Min(cards[0] / 4, cards[1] / 4);
            bool suited = cards[0] % 4 == cards[1] % 4;
            int[] pairs = { 19, 18, 17, 16, 15, 14, 13, 10, 5, 4, 3, 2, 0 };
            if (high == low)
                return pairs[high];
            if (high == 12 && low == 11)
                return 1;
            if (high == 12 && low == 10)
                return 11;
            if (high == 11 && low == 10)
                return 12;
            if (high - low == 1)
                return suited ? 9 : 8;
            return suited ? 7 : -1;
        }
    }
}
