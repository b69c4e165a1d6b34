// Game server stand-in: the dealer of one board's table (Board.Game). A new table gets one computer player (checks
// when it can, calls otherwise). After the host starts (26) it deals hand after hand: the blinds (boards carry no
// ante), a shuffled deck, two hole cards to each seat (each player is sent only his own), the betting of the four
// streets with the next thinker, call amount and raise limits, a time-out that checks or folds for a player who does
// not answer, and the finish: the winners by TexasHoldUtil (HandRank), main and side pots, the chips. The next hand
// starts when every seated player has asked for it (CMD_REQUEST_USER_START_GAME after his finish animation) or
// NextHandSeconds passed; once the board's time is up the table closes (EV_GAMECLOSE, kicked with reason 1100) and
// the chips of everyone who sat there go back to his coins.
// Everything a player sees goes out as MSGID_PUSH_GAMEEVENT{SoMsg{nVer 3, nCmd CmdType.CMD_NOTIFY_*}} to the seated
// players and watchers; seats change by MSGID_PUSH_ROOMEVENT, watchers by MSGID_PUSH_VIEWEVENT. Each hand is kept in
// Hands (HandRecord). All state is guarded by one lock; the timer and the links' threads call in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MiniGameClientProto;
using MiniGameProtoTexas;
using Wup.Jce;

namespace GameServer
{
    public class TableGame
    {
        public const uint ComputerUin = 1000;           // 电脑玩家
        public const int ThinkSeconds = 20;             // 买一次思考时间加的秒数
        public const int ThinkCost = 10;                // 钻石
        public const int FreeThinks = 1;                // 每个牌局免费的次数
        public static int ActionSeconds = 15;           // 客户端的思考倒计时
        public static int GraceSeconds = 10;            // 服务器多等的秒数，过后替他让牌或弃牌
        public static int ComputerMilliseconds = 600;
        public static int NextHandSeconds = 20;         // 一局结束后最多等玩家准备的秒数

        public readonly Board Board;
        public readonly List<HandRecord> Hands = new List<HandRecord>();

        private readonly object gameLock = new object();
        private readonly Dictionary<uint, Seat> players = new Dictionary<uint, Seat>();  // 坐过的人，按 uin
        private readonly HashSet<uint> present = new HashSet<uint>();                   // 在桌上（坐着或观战）的人
        private readonly Random random = new Random();
        private readonly Timer timer;
        private State state;
        private int eventSeq;
        private bool closed;

        // 当前这一手
        private bool playing;
        private long roundId;
        private int button = -1;
        private int smallBlindSeat;
        private int bigBlindSeat;
        private int street;
        private readonly List<Seat> dealt = new List<Seat>();
        private readonly List<int> deck = new List<int>();
        private readonly List<int> publicCards = new List<int>();
        private long currentBet;
        private long lastRaise;
        private Seat thinker;
        private DateTime thinkerDue = DateTime.MaxValue;
        private DateTime nextHandDue = DateTime.MaxValue;
        private HandRecord record;

        private class Seat
        {
            public uint Uin;
            public int Index;
            public bool Sitting;
            public long Chips;                  // 桌上筹码
            public long Pending;                // 这手打完再加的兑换筹码
            public long BuyIn;
            public bool Ready = true;
            public int Thinks;
            public readonly List<int> Cards = new List<int>();
            public bool Folded;
            public bool AllIn;
            public bool Acted;
            public long StreetBet;
            public long TotalBet;
            public int LastAction;
            public HandRecord.PlayerResult Result;

            public bool Computer
            {
                get { return Uin == ComputerUin; }
            }

            public bool CanAct
            {
                get { return !Folded && !AllIn; }
            }
        }

        private class Pot
        {
            public long Amount;
            public List<Seat> Eligible;
        }

        public TableGame(Board board)
        {
            Board = board;
            timer = new Timer(_ => Tick());
        }

        // 打完的各手（在牌桌的锁里取的快照）：战绩、回顾、统计从这里算
        public List<HandRecord> FinishedHands()
        {
            lock (gameLock)
            {
                return new List<HandRecord>(Hands);
            }
        }

        private long TakenBet
        {
            get { return 200L * Board.SmallBlind; }
        }

        // 新牌桌坐进电脑玩家；坐进去了返回 true
        public bool SeatComputer()
        {
            lock (gameLock)
            {
                if (players.Count > 0)
                    return false;
                int index = Board.Seats[Board.SeatCount / 2] == 0 ? Board.SeatCount / 2 : Array.IndexOf(Board.Seats, 0u);
                if (index < 0 || !Boards.TakeSeat(Board, ComputerUin, index))
                    return false;
                Profiles.Get(ComputerUin).Name = "电脑";
                players[ComputerUin] = new Seat { Uin = ComputerUin, Index = index, Sitting = true, Chips = TakenBet };
                return true;
            }
        }

        // 大厅的坐下（进入、选座、回到牌桌）答完之后：新坐下的买入并告诉桌上的人，进来的人拿到牌桌现状
        public void Entered(Session session, TMsgResponseSitDown rsp)
        {
            uint uin = session.User.Uin;
            lock (gameLock)
            {
                state = session.State;
                int index = Board.SeatOf(uin);
                Seat seat;
                players.TryGetValue(uin, out seat);
                bool sat = index >= 0 && (seat == null || !seat.Sitting || seat.Index != index);
                if (sat && (seat == null || seat.Chips + seat.Pending == 0) && !Profiles.Pay(uin, Board.BuyinChipsCost))
                {
                    Boards.LeaveSeat(Board, uin, true);
                    rsp.nResultID = (short)LGame.LS_ERR_USEMONEY_NOT_ENOUGH;
                    Program.Log("uin " + uin + " cannot pay the buy-in of board " + Board.Id);
                    return;
                }
                bool arrived = present.Add(uin);
                int oldIndex = seat != null && seat.Sitting ? seat.Index : -1;
                if (sat)
                {
                    if (seat == null)
                        players[uin] = seat = new Seat { Uin = uin };
                    if (seat.Chips + seat.Pending == 0)
                    {
                        seat.Chips = TakenBet;
                        seat.BuyIn += TakenBet;
                    }
                    seat.Index = index;
                    seat.Sitting = true;
                    seat.Ready = true;
                }
                Later(() =>
                {
                    if (oldIndex >= 0 && sat)
                        PushRoom(ROOM_EVENTID.EV_STANDUP, oldIndex, uin, null, uin);
                    if (sat)
                    {
                        PushRoom(ROOM_EVENTID.EV_SITDOWN, index, uin, null, uin);
                        PushAll(CmdType.CMD_NOTIFY_USER_ENTER, new TCMD_NOTIFY_USER_ENTER { nChair = index, nRestBet = seat.Chips, nMoney = Profiles.Get(uin).Balance }, uin);
                    }
                    else if (arrived)
                    {
                        PushView(VIEW_EVENTID.EV_VIEW_SITDOWN, uin);
                    }
                    PushConfig(uin);
                    SendTable(uin);
                    TryStart(false);
                });
            }
        }

        public TMsgResponseHostStartGame HostStart(Session session)
        {
            TMsgResponseHostStartGame rsp = new TMsgResponseHostStartGame();
            rsp.nRoomID = Board.RoomId;
            lock (gameLock)
            {
                state = session.State;
                if (session.User.Uin != Board.Owner || closed)
                {
                    rsp.nResultID = 1;
                    return rsp;
                }
                if (Board.StartTime == 0)
                {
                    Board.StartTime = Boards.Now();
                    PushRoom(ROOM_EVENTID.EV_GAMEOPEN, -1, session.User.Uin, new TGameStartTime { lStartGameTime = Board.StartTime }, 0);
                    Program.Log("board " + Board.Id + " started");
                }
                Due(ref nextHandDue, 1000);
                Schedule();
            }
            return rsp;
        }

        // 站起：离开牌桌（9），或站起旁观（35）；打到一半的牌先弃掉
        public TMsgResponseStandUp StandUp(Session session)
        {
            uint uin = session.User.Uin;
            lock (gameLock)
            {
                if (Board.SeatOf(uin) >= 0)
                    Leave(uin, false);
                else if (Boards.LeaveSeat(Board, uin, false))
                    PushView(VIEW_EVENTID.EV_VIEW_STANDUP, uin);
                present.Remove(uin);
            }
            TMsgResponseStandUp rsp = new TMsgResponseStandUp();
            rsp.nRoomID = Board.RoomId;
            return rsp;
        }

        public TMsgResponseStandUp2View StandUp2View(Session session)
        {
            uint uin = session.User.Uin;
            TMsgResponseStandUp2View rsp = new TMsgResponseStandUp2View();
            lock (gameLock)
            {
                if (Board.SeatOf(uin) < 0)
                {
                    rsp.nResultID = 1;
                }
                else
                {
                    Leave(uin, true);
                    PushView(VIEW_EVENTID.EV_VIEW_SITDOWN, uin);
                    Later(() => SendTable(uin));
                }
            }
            rsp.stTableInfo = LobbyHandlers.TableInfo(Board);
            return rsp;
        }

        // 牌局请求（MSGID_PLAYDATA 里的 SoMsg）
        public void Request(Session session, CmdType cmd, byte[] data)
        {
            uint uin = session.User.Uin;
            lock (gameLock)
            {
                state = session.State;
                Seat seat;
                players.TryGetValue(uin, out seat);
                switch (cmd)
                {
                    case CmdType.CMD_REQUEST_FOLD:
                    case CmdType.CMD_REQUEST_CHECK:
                    case CmdType.CMD_REQUEST_CALL:
                    case CmdType.CMD_REQUEST_ALLIN:
                        Act(seat, uin, cmd, 0);
                        break;
                    case CmdType.CMD_REQUEST_BET:
                        Act(seat, uin, cmd, Session.Parse<TCMD_REQUEST_BET>(data).nBet);
                        break;
                    case CmdType.CMD_REQUEST_EXCHANGE:
                        Exchange(seat, uin, Session.Parse<TCMD_REQUEST_EXCHANGE>(data).nMoney);
                        break;
                    case CmdType.CMD_REQUEST_SHOW_PRIVATECARDS:
                        Show(seat, Session.Parse<TCMD_REQUEST_SHOW_PRIVATECARDS>(data).nShowType);
                        break;
                    case CmdType.CMD_REQUEST_EXTENDEDTHINKING:
                        Think(seat, uin);
                        break;
                    case CmdType.CMD_REQUEST_GAMEREVIEW:
                        Review(uin);
                        break;
                    case CmdType.CMD_REQUEST_GET_VIEW_INFO:
                        SendTable(uin);
                        break;
                    case CmdType.CMD_REQUEST_USER_START_GAME:
                        if (seat != null)
                            seat.Ready = true;
                        TryStart(false);
                        break;
                    default:
                        Program.Log("table request " + cmd + " not handled");
                        break;
                }
            }
        }

        // ---- 一手牌 ----

        private void TryStart(bool waited)
        {
            if (playing || closed || Board.StartTime == 0)
                return;
            if (Board.IsOver(Boards.Now()))
            {
                Close();
                return;
            }
            List<Seat> seated = Sitting();
            foreach (Seat s in seated)
            {
                s.Chips += s.Pending;
                s.Pending = 0;
                if (s.Computer && s.Chips == 0)
                    s.Chips = TakenBet;
            }
            seated.RemoveAll(s => s.Chips == 0);
            if (seated.Count < 2)
                return;
            if (!waited && seated.Any(s => !s.Ready))
                return;
            StartHand(seated);
        }

        private void StartHand(List<Seat> seated)
        {
            playing = true;
            nextHandDue = DateTime.MaxValue;
            roundId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            dealt.Clear();
            dealt.AddRange(seated);
            record = new HandRecord { RoundId = roundId, Time = DateTime.Now, SmallBlind = Board.SmallBlind, BigBlind = Board.BigBlind };
            foreach (Seat s in dealt)
            {
                s.Cards.Clear();
                s.Folded = s.AllIn = s.Acted = false;
                s.StreetBet = s.TotalBet = 0;
                s.LastAction = 0;
                s.Ready = s.Computer;
                s.Result = new HandRecord.PlayerResult { Uin = s.Uin, Name = Profiles.Get(s.Uin).Name, Seat = s.Index, StartChips = s.Chips };
                record.Players.Add(s.Result);
            }
            button = After(button).Index;
            smallBlindSeat = dealt.Count == 2 ? button : After(button).Index;
            bigBlindSeat = After(smallBlindSeat).Index;
            record.Button = button;
            record.SmallBlindSeat = smallBlindSeat;
            record.BigBlindSeat = bigBlindSeat;
            street = 1;
            publicCards.Clear();
            deck.Clear();
            deck.AddRange(Enumerable.Range(0, 52));
            for (int i = deck.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                int card = deck[i];
                deck[i] = deck[j];
                deck[j] = card;
            }

            Seat small = At(smallBlindSeat);
            Seat big = At(bigBlindSeat);
            long smallPaid = Put(small, Math.Min(Board.SmallBlind, small.Chips), CmdType.CMD_REQUEST_BET, true);
            long bigPaid = Put(big, Math.Min(Board.BigBlind, big.Chips), CmdType.CMD_REQUEST_BET, true);
            currentBet = Math.Max(smallPaid, bigPaid);
            lastRaise = Board.BigBlind;
            for (int round = 0; round < 2; round++)
            {
                Seat s = small;
                for (int n = 0; n < dealt.Count; n++, s = After(s.Index))
                    s.Cards.Add(Draw());
            }
            foreach (Seat s in dealt)
                s.Result.Cards.AddRange(s.Cards);
            thinker = NextToAct(bigBlindSeat);
            Program.Log("board " + Board.Id + " hand " + roundId + ": button " + button + ", " + dealt.Count + " players");

            TNextAction next = NextAction();
            foreach (uint uin in Audience(0))
            {
                Push(uin, CmdType.CMD_NOTIFY_GAME_START, new TCMD_NOTIFY_GAME_START
                {
                    nButtonChair = button, nLittleBlindChair = smallBlindSeat, nLittleBlindBet = Board.SmallBlind,
                    nBigBlindChair = bigBlindSeat, nBigBlindBet = Board.BigBlind, nActualLittleBlindBet = smallPaid, nActualBigBlindBet = bigPaid,
                    vecHolePokers = HoleCards(uin), vecPlayers = dealt.Select(s => PlayerInfo(s)).ToList(),
                    vecAllinPlayers = dealt.Where(s => s.AllIn).Select(s => (long)s.Uin).ToList(), vecPots = new List<long>(),
                    nNextActionChair = next.nNextActionChair, nCurrentRoundCallAmount = next.nCurrentRoundCallAmount,
                    nCurrentRoundRaiseWatermark = next.nCurrentRoundRaiseWatermark, nForceLessEqThanCall = next.nForceLessEqThanCall,
                    nCurrentRoundRaiseUpperLimit = next.nCurrentRoundRaiseUpperLimit,
                });
            }
            if (thinker == null)
                EndStreet();
            else
                StartTurn();
        }

        // 玩家（或替他的超时、电脑）行动；不是他行动时回 nResult 1，客户端随即重新同步
        private void Act(Seat s, uint uin, CmdType cmd, long raiseTo)
        {
            if (!playing || s == null || s != thinker)
            {
                Refuse(uin, cmd);
                return;
            }
            long call = currentBet - s.StreetBet;
            long expected = cmd == CmdType.CMD_REQUEST_BET ? raiseTo : cmd == CmdType.CMD_REQUEST_CALL ? currentBet : s.StreetBet + s.Chips;
            if (cmd == CmdType.CMD_REQUEST_BET && (raiseTo <= currentBet || ForceCall() == 1))
                cmd = CmdType.CMD_REQUEST_CALL;                         // 不比跟注多的加注即跟注
            if (cmd == CmdType.CMD_REQUEST_CALL && call == 0)
                cmd = CmdType.CMD_REQUEST_CHECK;
            if (cmd == CmdType.CMD_REQUEST_CHECK && call > 0)
            {
                Refuse(uin, cmd);
                return;
            }
            long to = Math.Max(raiseTo, MinRaiseTo());                 // 不足最小加注的补到最小加注
            if ((cmd == CmdType.CMD_REQUEST_CALL && call >= s.Chips) || (cmd == CmdType.CMD_REQUEST_BET && to >= s.StreetBet + s.Chips))
                cmd = CmdType.CMD_REQUEST_ALLIN;

            long added = 0;
            if (cmd == CmdType.CMD_REQUEST_CALL)
                added = call;
            else if (cmd == CmdType.CMD_REQUEST_BET)
                added = to - s.StreetBet;
            else if (cmd == CmdType.CMD_REQUEST_ALLIN)
                added = s.Chips;
            if (cmd == CmdType.CMD_REQUEST_FOLD)
            {
                s.Folded = true;
                s.Result.FoldRound = street;
            }
            Put(s, added, cmd, false);
            s.Acted = true;
            if (s.StreetBet > currentBet)
            {
                lastRaise = Math.Max(lastRaise, s.StreetBet - currentBet);
                currentBet = s.StreetBet;
                foreach (Seat other in dealt)
                {
                    if (other != s)
                        other.Acted = false;
                }
            }

            bool over = dealt.Count(p => !p.Folded) == 1;
            thinker = over ? null : NextToAct(s.Index);
            playing = !over;
            long bet = cmd == CmdType.CMD_REQUEST_BET ? s.StreetBet : added;
            PushAll(NotifyOf(cmd), ActionNotify(cmd, 0, s.Index, bet), 0);
            if (!over && cmd != CmdType.CMD_REQUEST_FOLD && cmd != CmdType.CMD_REQUEST_CHECK && s.StreetBet != expected && !s.Computer)
                SendTable(s.Uin);                                       // 他算的下注和实际不同：重发牌桌
            if (over)
                Finish();
            else if (thinker == null)
                EndStreet();
            else
                StartTurn();
        }

        private void EndStreet()
        {
            foreach (Seat s in dealt)
            {
                s.StreetBet = 0;
                s.Acted = false;
                if (!s.Folded)
                    s.LastAction = 0;
            }
            currentBet = 0;
            lastRaise = Board.BigBlind;
            if (dealt.Count(s => s.CanAct) <= 1 || street == 4)
            {
                while (publicCards.Count < 5)
                    publicCards.Add(Draw());
                Finish();
                return;
            }
            street++;
            int count = street == 2 ? 3 : 1;
            List<int> cards = new List<int>();
            for (int i = 0; i < count; i++)
                cards.Add(Draw());
            publicCards.AddRange(cards);
            thinker = NextToAct(button);
            TNextAction next = NextAction();
            List<long> pots = Pots(true).Select(p => p.Amount).ToList();
            if (street == 2)
                PushAll(CmdType.CMD_NOTIFY_DRAW_FLOP, new TCMD_NOTIFY_DRAW_FLOP
                {
                    vecPokers = cards, nNextActionChair = next.nNextActionChair, nCurrentRoundCallAmount = next.nCurrentRoundCallAmount,
                    nCurrentRoundRaiseWatermark = next.nCurrentRoundRaiseWatermark, nCurrentRoundRaiseUpperLimit = next.nCurrentRoundRaiseUpperLimit, vecPots = pots,
                }, 0);
            else if (street == 3)
                PushAll(CmdType.CMD_NOTIFY_DRAW_TURN, new TCMD_NOTIFY_DRAW_TURN
                {
                    poker = cards[0], nNextActionChair = next.nNextActionChair, nCurrentRoundCallAmount = next.nCurrentRoundCallAmount,
                    nCurrentRoundRaiseWatermark = next.nCurrentRoundRaiseWatermark, nCurrentRoundRaiseUpperLimit = next.nCurrentRoundRaiseUpperLimit, vecPots = pots,
                }, 0);
            else
                PushAll(CmdType.CMD_NOTIFY_DRAW_RIVER, new TCMD_NOTIFY_DRAW_RIVER
                {
                    poker = cards[0], nNextActionChair = next.nNextActionChair, nCurrentRoundCallAmount = next.nCurrentRoundCallAmount,
                    nCurrentRoundRaiseWatermark = next.nCurrentRoundRaiseWatermark, nCurrentRoundRaiseUpperLimit = next.nCurrentRoundRaiseUpperLimit, vecPots = pots,
                }, 0);
            StartTurn();
        }

        // 结算：剩一人时他拿走所有底池；否则每个底池归有资格的人里牌最大的（平分，零头给按钮后第一个）
        private void Finish()
        {
            playing = false;
            thinker = null;
            thinkerDue = DateTime.MaxValue;
            List<Seat> live = dealt.Where(s => !s.Folded).ToList();
            bool showdown = live.Count > 1;
            Dictionary<Seat, HandRank> ranks = showdown ? live.ToDictionary(s => s, s => HandRank.Of(s.Cards.Concat(publicCards))) : null;
            List<TPot> tpots = new List<TPot>();
            List<long> winners = new List<long>();
            foreach (Pot pot in Pots(true))
            {
                List<Seat> takers = pot.Eligible;
                if (showdown)
                {
                    HandRank best = takers.Select(s => ranks[s]).Aggregate((a, b) => a.CompareTo(b) >= 0 ? a : b);
                    takers = takers.Where(s => ranks[s].CompareTo(best) == 0).ToList();
                }
                takers = takers.OrderBy(s => (s.Index - button - 1 + Board.SeatCount) % Board.SeatCount).ToList();
                for (int i = 0; i < takers.Count; i++)
                    takers[i].Chips += pot.Amount / takers.Count + (i == 0 ? pot.Amount % takers.Count : 0);
                if (pot.Eligible.Count > 1 || !showdown)
                    winners.AddRange(takers.Select(s => (long)s.Uin).Where(u => !winners.Contains(u)));
                tpots.Add(new TPot { nBet = pot.Amount, vecSharePlayers = takers.Select(s => (long)s.Uin).ToList() });
                record.Pots.Add(pot.Amount);
            }

            record.Showdown = showdown;
            record.PublicCards.AddRange(publicCards);
            record.Winners.AddRange(winners.Select(u => (uint)u));
            foreach (Seat s in dealt)
            {
                s.Result.EndChips = s.Chips;
                if (showdown && !s.Folded)
                    s.Result.CardType = ranks[s].Type.ToString();
            }
            Hands.Add(record);
            Program.Log("board " + Board.Id + " hand " + roundId + " won by " + string.Join(",", winners) + (showdown ? " at the showdown" : ""));

            PushAll(CmdType.CMD_NOTIFY_FINISH, new TCMD_NOTIFY_FINISH
            {
                vecPlayerInfo = dealt.Select(s => PlayerInfo(s)).ToList(), vecWinners = winners, vecPots = tpots, vecPublicPokers = new List<int>(publicCards),
                vecPlayerHolePokers = live.Where(s => showdown).Select(s => new THolePoker { uiUin = s.Uin, vecHolePokers = new List<int>(s.Cards) }).ToList(),
            }, 0);

            foreach (Seat s in dealt.Where(s => s.Pending > 0))
            {
                s.Chips += s.Pending;
                PushExchange(0, s.Uin, s.Pending);
                s.Pending = 0;
            }
            if (Board.IsOver(Boards.Now()))
                Close();
            else
                Due(ref nextHandDue, NextHandSeconds * 1000);
        }

        // 时长到了：牌局结束，各人的筹码换回金币，告诉桌上的人各自的输赢，请他们离开（1100）
        private void Close()
        {
            closed = true;
            nextHandDue = DateTime.MaxValue;
            TGameCloseData data = new TGameCloseData();
            data.gameRoundInfo = players.Values.Where(s => !s.Computer).Select(s => new MiniGameClientProto.TPlayerRoundInfo
            {
                lUin = s.Uin, gameNickName = Profiles.Get(s.Uin).Name, buyinChips = (int)s.BuyIn,
                roundCoin = (int)(s.Chips + s.Pending - s.BuyIn), roundCoinHistory = (int)(s.Chips + s.Pending - s.BuyIn),
            }).ToList();
            foreach (Seat s in players.Values.Where(s => !s.Computer))
            {
                Profiles.Get(s.Uin).Balance += s.Chips + s.Pending;    // 桌上的筹码（坐着、站起、走了的）换回金币
                s.Chips = s.Pending = 0;
            }
            PushRoom(ROOM_EVENTID.EV_GAMECLOSE, -1, Board.Owner, data, 0);
            PushRoom(ROOM_EVENTID.EV_BEKICKED, -1, Board.Owner, new TKickedReason { nReasonID = 1100 }, 0);
            Program.Log("board " + Board.Id + " closed");
        }

        private void Leave(uint uin, bool watch)
        {
            Seat s;
            players.TryGetValue(uin, out s);
            int index = Board.SeatOf(uin);
            if (playing && s != null && dealt.Contains(s) && !s.Folded)
            {
                if (s == thinker)
                {
                    Act(s, uin, CmdType.CMD_REQUEST_FOLD, 0);
                }
                else
                {
                    s.Folded = true;
                    s.LastAction = (int)CmdType.CMD_REQUEST_FOLD;
                    s.Result.FoldRound = street;
                    Record(s, CmdType.CMD_REQUEST_FOLD, 0, false);
                    bool over = dealt.Count(p => !p.Folded) == 1;
                    if (over)
                    {
                        playing = false;
                        thinker = null;
                    }
                    PushAll(CmdType.CMD_NOTIFY_FOLD, ActionNotify(CmdType.CMD_REQUEST_FOLD, 0, s.Index, 0), 0);
                    if (over)
                        Finish();
                }
            }
            if (s != null)
                s.Sitting = false;
            Boards.LeaveSeat(Board, uin, watch);
            PushRoom(ROOM_EVENTID.EV_STANDUP, index, uin, null, uin);
            TryStart(false);
        }

        private void Exchange(Seat s, uint uin, long money)
        {
            long cost = TakenBet > 0 ? Board.BuyinChipsCost * money / TakenBet : 0;
            if (s == null || !s.Sitting || money <= 0 || s.Chips + s.Pending + money > 5 * TakenBet || !Profiles.Pay(uin, cost))
            {
                PushExchange(1, uin, money);
                return;
            }
            s.BuyIn += money;
            if (playing && dealt.Contains(s) && !s.Folded)
            {
                s.Pending += money;                                     // 这手打完再加
                return;
            }
            s.Chips += money;
            PushExchange(0, uin, money);
            TryStart(false);
        }

        private void Show(Seat s, int showType)
        {
            if (s == null || !dealt.Contains(s) || (playing && !s.Folded))
                return;
            s.Result.ShowType = s.Result.ShowType >= 1 && s.Result.ShowType != showType ? 0 : showType;
            PushAll(CmdType.CMD_NOTIFY_SHOW_PRIVATECARDS, new TCMD_NOTIFY_SHOW_PRIVATECARDS { uiUin = s.Uin, vecPrivateCards = new List<int>(s.Cards), nShowType = showType }, 0);
        }

        // 加思考时间：每个牌局先免费 FreeThinks 次，之后每次 ThinkCost 钻石
        private void Think(Seat s, uint uin)
        {
            Profile profile = Profiles.Get(uin);
            bool ok = s != null && s == thinker && (s.Thinks < FreeThinks || profile.Diamonds >= ThinkCost);
            if (ok)
            {
                if (s.Thinks >= FreeThinks)
                    profile.Diamonds -= ThinkCost;
                s.Thinks++;
                thinkerDue = DateTime.Now.AddSeconds(ThinkSeconds + GraceSeconds);
                Schedule();
            }
            TCMD_NOTIFY_EXTENDEDTHINKING think = new TCMD_NOTIFY_EXTENDEDTHINKING
            {
                nResult = ok ? 0 : 1, nChair = s != null ? s.Index : -1, iThinkingTime = ThinkSeconds, stNextAction = NextAction(),
                lFinalCount = s != null ? s.Thinks : 0, iCountForFreeDiamond = s != null ? Math.Max(0, FreeThinks - s.Thinks) : 0, iDelayTimeCost = ThinkCost,
            };
            if (ok)
                PushAll(CmdType.CMD_NOTIFY_EXTENDEDTHINKING, think, 0);
            else
                Push(uin, CmdType.CMD_NOTIFY_EXTENDEDTHINKING, think);
        }

        // 上一手的回顾：每人每条街最后的动作和下注、输赢；别人的牌只有比过或亮过的才给
        private void Review(uint uin)
        {
            TCMD_NOTIFY_GAMEREVIEW review = new TCMD_NOTIFY_GAMEREVIEW();
            review.vecGameReviewInfo = new List<TGameReviewInfo>();
            HandRecord hand = Hands.Count > 0 ? Hands[Hands.Count - 1] : null;
            if (hand != null)
            {
                review.strRoundTag = hand.RoundId.ToString();
                foreach (HandRecord.PlayerResult p in hand.Players)
                {
                    bool open = p.Uin == uin || (hand.Showdown && p.FoldRound < 0);
                    review.vecGameReviewInfo.Add(new TGameReviewInfo
                    {
                        strRoundTag = review.strRoundTag, lUin = p.Uin, strFaceUrl = "",
                        vecHandCards = open || p.ShowType >= 0 ? new List<int>(p.Cards) : new List<int>(), iShowCardType = open ? 0 : Math.Max(0, p.ShowType),
                        perflopActionData = StreetAction(hand, p.Uin, 1), flopActionData = StreetAction(hand, p.Uin, 2),
                        turnActionData = StreetAction(hand, p.Uin, 3), riverActionData = StreetAction(hand, p.Uin, 4),
                        iSeatId = p.Seat, iDelarPosition = hand.Button, iSmallBlindSeat = hand.SmallBlindSeat, iBigBlindSeat = hand.BigBlindSeat,
                        lScroe = p.Change, vecPublicCards = new List<int>(hand.PublicCards), iFoldRound = p.FoldRound,
                    });
                }
            }
            Push(uin, CmdType.CMD_NOTIFY_GAMEREVIEW, review);
        }

        private static TActionData StreetAction(HandRecord hand, uint uin, int street)
        {
            TActionData data = new TActionData();
            List<HandRecord.ActionRecord> actions = hand.Actions.FindAll(a => a.Uin == uin && a.Street == street);
            data.iActionType = actions.Count > 0 ? (int)actions[actions.Count - 1].Cmd : -1;
            data.lActionMoney = actions.Sum(a => a.Amount);
            return data;
        }

        // ---- 下注 ----

        // 筹码放进底池；返回放进的数目
        private long Put(Seat s, long amount, CmdType cmd, bool blind)
        {
            s.Chips -= amount;
            s.StreetBet += amount;
            s.TotalBet += amount;
            if (s.Chips == 0 && !s.Folded)
                s.AllIn = true;
            if (!blind)
                s.LastAction = (int)cmd;
            Record(s, cmd, amount, blind);
            return amount;
        }

        private void Record(Seat s, CmdType cmd, long amount, bool blind)
        {
            record.Actions.Add(new HandRecord.ActionRecord { Street = street, Uin = s.Uin, Seat = s.Index, Cmd = cmd, Amount = amount, Blind = blind });
        }

        // from 之后按座位第一个还要行动的人；没有（或只剩一个能行动且已跟齐的人）时 null
        private Seat NextToAct(int from)
        {
            List<Seat> able = dealt.Where(s => s.CanAct).ToList();
            if (able.Count == 0 || (able.Count == 1 && able[0].StreetBet >= currentBet))
                return null;
            for (int k = 1; k <= Board.SeatCount; k++)
            {
                Seat s = At((from + k) % Board.SeatCount);
                if (s != null && s.CanAct && (!s.Acted || s.StreetBet < currentBet))
                    return s;
            }
            return null;
        }

        private long MinRaiseTo()
        {
            return currentBet + lastRaise;
        }

        // 其他人都不能再行动（弃牌或全下）时只能跟注
        private int ForceCall()
        {
            return thinker != null && !dealt.Any(s => s != thinker && s.CanAct) ? 1 : 0;
        }

        private TNextAction NextAction()
        {
            TNextAction next = new TNextAction();
            next.bGamePlaying = playing;
            next.bBettingRoundGoing = thinker != null;
            next.nNextActionChair = thinker != null ? thinker.Index : -1;
            next.nCurrentRoundCallAmount = currentBet;
            next.nCurrentRoundRaiseWatermark = MinRaiseTo();
            next.nForceLessEqThanCall = ForceCall();
            next.nCurrentRoundRaiseUpperLimit = thinker != null ? thinker.StreetBet + thinker.Chips : 0;
            return next;
        }

        // 底池：按没弃牌的人投入的档位分主池、边池；withStreet 为 false 时不算这条街还在桌前的下注
        private List<Pot> Pots(bool withStreet)
        {
            Func<Seat, long> paid = s => withStreet ? s.TotalBet : s.TotalBet - s.StreetBet;
            List<Pot> pots = new List<Pot>();
            long prev = 0;
            foreach (long level in dealt.Where(s => !s.Folded).Select(paid).Where(v => v > 0).Distinct().OrderBy(v => v))
            {
                long amount = dealt.Sum(s => Math.Min(paid(s), level) - Math.Min(paid(s), prev));
                pots.Add(new Pot { Amount = amount, Eligible = dealt.Where(s => !s.Folded && paid(s) >= level).ToList() });
                prev = level;
            }
            long rest = dealt.Sum(s => paid(s) - Math.Min(paid(s), prev));
            if (rest > 0)
            {
                if (pots.Count == 0)
                    pots.Add(new Pot { Eligible = dealt.Where(s => !s.Folded).ToList() });
                pots[pots.Count - 1].Amount += rest;
            }
            return pots;
        }

        private int Draw()
        {
            int card = deck[deck.Count - 1];
            deck.RemoveAt(deck.Count - 1);
            return card;
        }

        private Seat At(int index)
        {
            return dealt.Find(s => s.Index == index);
        }

        // index 之后（按座位绕一圈）发了牌的下一个人
        private Seat After(int index)
        {
            for (int k = 1; k <= Board.SeatCount; k++)
            {
                Seat s = At(((index + k) % Board.SeatCount + Board.SeatCount) % Board.SeatCount);
                if (s != null)
                    return s;
            }
            return null;
        }

        private List<Seat> Sitting()
        {
            return players.Values.Where(s => s.Sitting && Board.SeatOf(s.Uin) == s.Index).OrderBy(s => s.Index).ToList();
        }

        // ---- 定时：思考超时、电脑行动、下一手 ----

        private void StartTurn()
        {
            thinkerDue = DateTime.MaxValue;
            Due(ref thinkerDue, thinker.Computer ? ComputerMilliseconds : (ActionSeconds + GraceSeconds) * 1000);
            Schedule();
        }

        private static void Due(ref DateTime due, int milliseconds)
        {
            DateTime at = DateTime.Now.AddMilliseconds(milliseconds);
            if (at < due)
                due = at;
        }

        private void Schedule()
        {
            DateTime due = thinkerDue < nextHandDue ? thinkerDue : nextHandDue;
            long wait = due == DateTime.MaxValue ? Timeout.Infinite : Math.Max(0, (long)(due - DateTime.Now).TotalMilliseconds);
            timer.Change(wait, Timeout.Infinite);
        }

        private void Tick()
        {
            Run(() =>
            {
                if (!Boards.All().Contains(Board))
                    return;                                             // 服务器重新开始后的旧牌局
                DateTime now = DateTime.Now;
                if (playing && thinker != null && now >= thinkerDue)
                {
                    bool free = currentBet == thinker.StreetBet;        // 电脑：能让就让，否则跟；超时：能让就让，否则弃
                    CmdType cmd = free ? CmdType.CMD_REQUEST_CHECK : thinker.Computer ? CmdType.CMD_REQUEST_CALL : CmdType.CMD_REQUEST_FOLD;
                    if (!thinker.Computer)
                        Program.Log("uin " + thinker.Uin + " timed out: " + cmd);
                    Act(thinker, thinker.Uin, cmd, 0);
                }
                else if (!playing && now >= nextHandDue)
                {
                    nextHandDue = DateTime.MaxValue;
                    TryStart(true);
                }
            });
        }

        // 坐下的回答发出之后再推送（先推的话客户端还不在牌桌上，会丢掉）
        private void Later(Action action)
        {
            Task.Delay(200).ContinueWith(_ => Run(action));
        }

        // 定时器和延后的推送跑在线程池上：出错只记下来，不让进程退出
        private void Run(Action action)
        {
            lock (gameLock)
            {
                try
                {
                    action();
                    Schedule();
                }
                catch (Exception e)
                {
                    Program.Log("board " + Board.Id + " table error: " + e);
                }
            }
        }

        // ---- 推送 ----

        // 坐着的人和观战的人（except 除外）
        private List<uint> Audience(uint except)
        {
            return Boards.Audience(Board).Where(uin => uin != except && uin != ComputerUin).ToList();
        }

        private void Push(uint uin, CmdType cmd, JceStruct msg)
        {
            Send(new uint[] { uin }, MSGID.MSGID_PUSH_GAMEEVENT, GameEvent(cmd, msg));
        }

        private void PushAll(CmdType cmd, JceStruct msg, uint except)
        {
            Send(Audience(except), MSGID.MSGID_PUSH_GAMEEVENT, GameEvent(cmd, msg));
        }

        private TMsgPushGameEvent GameEvent(CmdType cmd, JceStruct msg)
        {
            SoMsg so = new SoMsg { nVer = 3, nCmd = (byte)cmd, vecMsgData = new List<byte>(Session.Bytes(msg)), timestamp = (int)Boards.Now(), gameRountId = roundId };
            return new TMsgPushGameEvent { strData = new List<byte>(Session.Bytes(so)), nRoomId = Board.RoomId, nTableId = Board.TableId };
        }

        private void Send(IEnumerable<uint> uins, MSGID msgId, JceStruct msg)
        {
            foreach (uint uin in uins)
            {
                Session session = state != null ? state.FindSession(uin) : null;
                if (session != null)
                    session.Push(msgId, msg);
            }
        }

        private void PushRoom(ROOM_EVENTID id, int index, uint actor, JceStruct option, uint except)
        {
            TRoomEvent roomEvent = new TRoomEvent
            {
                nEventID = (short)id, iEvnetSeq = ++eventSeq, nTableID = Board.TableId, nSeatID = (short)index, stActPlayer = TablePlayer(actor, index),
                vecOptValue = new List<byte>(option != null ? Session.Bytes(option) : new byte[0]),
            };
            Send(Audience(except), MSGID.MSGID_PUSH_ROOMEVENT,
                new TMsgPushRoomEvent { vecRoomEvent = new List<TRoomEvent> { roomEvent }, nRoomId = Board.RoomId, nTableId = Board.TableId });
        }

        private void PushView(VIEW_EVENTID id, uint uin)
        {
            Send(Audience(uin), MSGID.MSGID_PUSH_VIEWEVENT, new TViewEvent { nEventID = (short)id, iUin = (int)uin, strNickName = Profiles.Get(uin).Name, faceUrl = "" });
        }

        private void PushConfig(uint uin)
        {
            Seat s;
            players.TryGetValue(uin, out s);
            Send(new uint[] { uin }, MSGID.MSGID_PUSH_GAMECONFIG, new TMsgPushGameConfig
            {
                iAreaID = Board.ZoneId, iRoomID = Board.RoomId, iDelayTime = ThinkSeconds, iDelayTimeCost = ThinkCost, iDelayNumLimit = 1,
                iCountForFreeDiamond = Math.Max(0, FreeThinks - (s != null ? s.Thinks : 0)),
            });
        }

        // 兑换的结果：成功时告诉桌上所有人，失败只告诉他
        private void PushExchange(int result, uint uin, long money)
        {
            TCMD_NOTIFY_EXCHANGE exchange = new TCMD_NOTIFY_EXCHANGE { nResult = result, uiUin = uin, nMoney = money, lCoin = Profiles.Get(uin).Balance };
            if (result == 0)
                PushAll(CmdType.CMD_NOTIFY_EXCHANGE, exchange, 0);
            else
                Push(uin, CmdType.CMD_NOTIFY_EXCHANGE, exchange);
        }

        // 牌桌现状：一手牌在打时 VIEW_INFO（他自己的底牌），否则 BASE_INFO（各座位的筹码）
        private void SendTable(uint uin)
        {
            if (!playing)
            {
                Push(uin, CmdType.CMD_NOTIFY_BASE_INFO, new TCMD_NOTIFY_BASE_INFO
                {
                    nLowTakenBet = TakenBet, nUpperTakenBet = 5 * TakenBet, nDefaultTakenBet = TakenBet, nClientActionDuration = ActionSeconds,
                    vecPlayers = Sitting().Select(s => PlayerInfo(s)).ToList(),
                });
                return;
            }
            TNextAction next = NextAction();
            Push(uin, CmdType.CMD_NOTIFY_VIEW_INFO, new TCMD_NOTIFY_VIEW_INFO
            {
                nLowTakenBet = TakenBet, nUpperTakenBet = 5 * TakenBet, nDefaultTakenBet = TakenBet, nClientActionDuration = ActionSeconds,
                vecPlayers = Sitting().Select(s => dealt.Contains(s)
                    ? new TPlayerStatus
                    {
                        nChair = s.Index, bLookOn = false, nMoney = Profiles.Get(s.Uin).Balance, nRestBet = s.Chips, nAllRoundsBetSum = s.TotalBet,
                        nCurrentRoundBetSum = s.StreetBet, bCanRaise = s.CanAct, nLastActionId = s.LastAction, vecLastActionBody = new List<byte>(), bAllin = s.AllIn,
                    }
                    : new TPlayerStatus { nChair = s.Index, bLookOn = true, nMoney = Profiles.Get(s.Uin).Balance, nRestBet = s.Chips, bCanRaise = false, vecLastActionBody = new List<byte>() }).ToList(),
                nButtonChair = button, nLittleBlindChair = smallBlindSeat, nLittleBlindBet = Board.SmallBlind,
                nBigBlindChair = bigBlindSeat, nBigBlindBet = Board.BigBlind, nActionChair = next.nNextActionChair,
                vecPublicPokers = new List<int>(publicCards), vecHolePokers = HoleCards(uin), vecPots = Pots(false).Select(p => p.Amount).ToList(),
                nCurrentRoundCallAmount = next.nCurrentRoundCallAmount, nCurrentRoundRaiseWatermark = next.nCurrentRoundRaiseWatermark,
                nForceLessEqThanCall = next.nForceLessEqThanCall, nCurrentRoundRaiseUpperLimit = next.nCurrentRoundRaiseUpperLimit, iCurrentRount = street,
            });
        }

        // 他这手的底牌（没发给他时空）
        private List<int> HoleCards(uint uin)
        {
            Seat own = dealt.Find(s => s.Uin == uin);
            return own != null ? new List<int>(own.Cards) : new List<int>();
        }

        private void Refuse(uint uin, CmdType cmd)
        {
            Program.Log("uin " + uin + " may not " + cmd + " now");
            Push(uin, NotifyOf(cmd), ActionNotify(cmd, 1, -1, 0));
        }

        private static CmdType NotifyOf(CmdType request)
        {
            switch (request)
            {
                case CmdType.CMD_REQUEST_FOLD: return CmdType.CMD_NOTIFY_FOLD;
                case CmdType.CMD_REQUEST_CHECK: return CmdType.CMD_NOTIFY_CHECK;
                case CmdType.CMD_REQUEST_CALL: return CmdType.CMD_NOTIFY_CALL;
                case CmdType.CMD_REQUEST_ALLIN: return CmdType.CMD_NOTIFY_ALLIN;
                default: return CmdType.CMD_NOTIFY_BET;
            }
        }

        private JceStruct ActionNotify(CmdType cmd, int result, int chair, long bet)
        {
            TNextAction next = NextAction();
            switch (cmd)
            {
                case CmdType.CMD_REQUEST_FOLD:
                    return new TCMD_NOTIFY_FOLD { nResult = result, nChair = chair, stNextAction = next };
                case CmdType.CMD_REQUEST_CHECK:
                    return new TCMD_NOTIFY_CHECK { nResult = result, nChair = chair, stNextAction = next };
                case CmdType.CMD_REQUEST_CALL:
                    return new TCMD_NOTIFY_CALL { nResult = result, nChair = chair, nBet = bet, stNextAction = next };
                case CmdType.CMD_REQUEST_ALLIN:
                    return new TCMD_NOTIFY_ALLIN { nResult = result, nChair = chair, nBet = bet, stNextAction = next };
                default:
                    return new TCMD_NOTIFY_BET { nResult = result, nChair = chair, nBet = bet, stNextAction = next };
            }
        }

        private MiniGameProtoTexas.TPlayerInfo PlayerInfo(Seat s)
        {
            return new MiniGameProtoTexas.TPlayerInfo
            {
                nChair = s.Index, uiUin = s.Uin, bLookOn = s.Chips > 0 || dealt.Contains(s) ? 0 : 1, nMoney = Profiles.Get(s.Uin).Balance, nRestBet = s.Chips,
            };
        }

        // 房间事件里的玩家（座位 index）
        private static MiniGameClientProto.TPlayerInfo TablePlayer(uint uin, int index)
        {
            Profile profile = Profiles.Get(uin);
            return new MiniGameClientProto.TPlayerInfo { iUin = (int)uin, strName = profile.Name, nSeatID = (short)index, lMoney = profile.Balance, sFaceUrl = "" };
        }
    }
}
