// Game server stand-in: the table's side of the sit-down (8). A new board gets its computer player (the answer is made
// again so that it lists him); the player's current board is this one; the dealer buys in whoever took a seat and tells
// the table about whoever came in (TableGame.Entered).
using MiniGameClientProto;

namespace GameServer
{
    public static partial class LobbyHandlers
    {
        static partial void OnSitDown(Session session, Board board, TMsgResponseSitDown rsp)
        {
            if (board.Game.SeatComputer())
                Answer(board, session.User.Uin, rsp);
            Boards.SetCurrent(session.User.Uin, board);
            board.Game.Entered(session, rsp);
        }

        // 牌桌上坐着的人（站起旁观的回答）
        public static TTableInfo TableInfo(Board board)
        {
            TMsgResponseSitDown rsp = new TMsgResponseSitDown();
            Answer(board, 0, rsp);
            return rsp.stTableInfo;
        }
    }
}
