// Game server stand-in: the table's part of the board registry — the board each player is at now (the one he last
// entered, until he leaves it), who is at a board's table, and leaving a seat.
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public static partial class Boards
    {
        private static readonly Dictionary<uint, Board> current = new Dictionary<uint, Board>();

        public static Board Current(uint uin)
        {
            lock (boardsLock)
            {
                Board board = current.GetValueOrDefault(uin);
                return boards.Contains(board) ? board : null;     // Clear 之后的旧牌局不算
            }
        }

        // board 为 null：不在任何牌桌
        public static void SetCurrent(uint uin, Board board)
        {
            lock (boardsLock)
            {
                if (board != null)
                    current[uin] = board;
                else
                    current.Remove(uin);
            }
        }

        // 在这张牌桌上（坐着或观战）而且没去别的牌桌的人
        public static List<uint> Audience(Board board)
        {
            lock (boardsLock)
            {
                return board.Seats.Where(uin => uin != 0).Concat(board.Watchers)
                    .Where(uin => current.GetValueOrDefault(uin) == board).ToList();
            }
        }

        // 离开座位，watch 时留下观战，否则离开牌桌；原先在座位上或观战时 true
        public static bool LeaveSeat(Board board, uint uin, bool watch)
        {
            lock (boardsLock)
            {
                int seat = board.SeatOf(uin);
                bool was = seat >= 0 || board.Watchers.Contains(uin);
                if (seat >= 0)
                    board.Seats[seat] = 0;
                board.Watchers.Remove(uin);
                if (watch)
                    board.Watchers.Add(uin);
                return was;
            }
        }
    }
}
