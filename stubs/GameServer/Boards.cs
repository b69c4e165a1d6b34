// Game server stand-in: the boards (private tables) players open from the hub, one table each. The lobby creates them,
// lists them and lets players in; the table's game state is added to Board by the table's own part (partial class).
// Players enter as watchers and take a seat (Seats: uin or 0); a board ends when its time is up after the host starts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class Board
    {
        public const int SeatCount = 9;

        public string Id;               // sBoardId
        public short RoomId;            // 牌桌所在房间，每个牌局一个
        public short TableId = 1;
        public string Name;
        public int ZoneId;
        public int SmallBlind;
        public int BigBlind;
        public int BuyinChipsCost;
        public int Duration;            // 分钟
        public long CreateTime;         // unix 秒
        public long StartTime;          // 房主开始牌局的时间，0 未开始
        public string Password;         // 六位数字
        public uint Owner;
        public int GroupId;
        public string GroupName = "";
        public int GroupFund;
        public readonly uint[] Seats = new uint[SeatCount];
        public readonly List<uint> Watchers = new List<uint>();

        public int SeatedCount
        {
            get { return Seats.Count(uin => uin != 0); }
        }

        public int SeatOf(uint uin)
        {
            return Array.IndexOf(Seats, uin);
        }

        // 开始后过了时长即结束
        public bool IsOver(long now)
        {
            return StartTime != 0 && now - StartTime >= Duration * 60L;
        }
    }

    public static partial class Boards
    {
        private static readonly object boardsLock = new object();
        private static readonly List<Board> boards = new List<Board>();
        private static readonly Random random = new Random();
        private static short nextRoomId = 1;

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public static void Clear()
        {
            lock (boardsLock)
            {
                boards.Clear();
                nextRoomId = 1;
            }
        }

        // 新牌局，带一个没在用的六位密码
        public static Board Create(uint owner)
        {
            lock (boardsLock)
            {
                Board board = new Board();
                board.Owner = owner;
                board.RoomId = nextRoomId++;
                board.Id = "B" + board.RoomId + "-" + Now();
                board.CreateTime = Now();
                do
                {
                    board.Password = random.Next(100000, 1000000).ToString();
                }
                while (boards.Any(b => b.Password == board.Password));
                boards.Add(board);
                return board;
            }
        }

        public static List<Board> All()
        {
            lock (boardsLock)
            {
                return new List<Board>(boards);
            }
        }

        public static Board ByPassword(string password)
        {
            lock (boardsLock)
            {
                return boards.Find(b => b.Password == password);
            }
        }

        public static Board ByRoom(short roomId)
        {
            lock (boardsLock)
            {
                return boards.Find(b => b.RoomId == roomId);
            }
        }

        // 进入牌局（观战），已坐下的保持座位
        public static void Enter(Board board, uint uin)
        {
            lock (boardsLock)
            {
                if (board.SeatOf(uin) < 0 && !board.Watchers.Contains(uin))
                    board.Watchers.Add(uin);
            }
        }

        // 坐到空座位上；座位无效或有人时 false
        public static bool TakeSeat(Board board, uint uin, int seat)
        {
            lock (boardsLock)
            {
                if (seat < 0 || seat >= Board.SeatCount || (board.Seats[seat] != 0 && board.Seats[seat] != uin))
                    return false;
                int old = board.SeatOf(uin);
                if (old >= 0)
                    board.Seats[old] = 0;
                board.Seats[seat] = uin;
                board.Watchers.Remove(uin);
                return true;
            }
        }
    }
}
