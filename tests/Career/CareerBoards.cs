using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameServer;
using MiniGameClientProto;
using Xunit;

namespace Tests.Career
{
    // The boards a player played before he opens his career: played on his own plain link (the open id the sign-in
    // stand-in gives the game, fixed by MSDK_OPENID), one hand a board. No one answers at the table: the dealer's
    // time-out checks when it can and folds otherwise, the computer calls; the next hand would wait for the players,
    // so each board deals one hand and everyone leaves. Disposing puts the dealer's settings and the open id back.
    internal sealed class CareerBoards : IDisposable
    {
        private const string DeviceId = "CAREERTEST";
        public readonly ProtoClient Me;
        /// <summary>
        /// Captured by the field initializers, before the constructor body changes them, so Dispose
        /// can put back what was there.
        /// </summary>
        private readonly string openId = Environment.GetEnvironmentVariable("MSDK_OPENID");
        private readonly int action = TableGame.ActionSeconds;
        private readonly int grace = TableGame.GraceSeconds;
        private readonly int computer = TableGame.ComputerMilliseconds;

        public CareerBoards()
        {
            Environment.SetEnvironmentVariable("MSDK_OPENID", DeviceId);
            // Zero seconds: the dealer's time-out fires at once, so a hand never waits for an
            // answer.
            TableGame.ActionSeconds = TableGame.GraceSeconds = 0;
            TableGame.ComputerMilliseconds = 20;
            Me = new ProtoClient("WX" + DeviceId);
        }

        // a board of mine: I sit at SEAT, the others at theirs, I start it; one hand, then we all stand up
        public Board Play(string name, short seat, params (ProtoClient who, short seat)[] others)
        {
            TMsgResponseSitDown opened = Hub.HubTests.OpenBoard(Me, name, 1, 30);
            Assert.Equal(0, opened.nResultID);
            // Me sits down first, then the others in the order given.
            List<(ProtoClient who, short seat)> players = others.Prepend((Me, seat)).ToList();
            foreach ((ProtoClient who, short at) in players)
            {
                TMsgRequestSitDown sit = new TMsgRequestSitDown { nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_CHOOSESEATES, nRoomID = opened.nRoomID, nSeatID = at };
                Assert.Equal(0, who.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, sit).nResultID);
            }
            Me.Request<TMsgResponseHostStartGame>(MSGID.MSGID_HOST_START_GAME, new TMsgRequestHostStartGame { nRoomID = opened.nRoomID });
            Board board = GameServer.Boards.ByRoom(opened.nRoomID);
            // Polls for at most 100 × 50 ms, about five seconds, for the first finished hand.
            for (int i = 0; i < 100 && board.Game.FinishedHands().Count == 0; i++)
            {
                Thread.Sleep(50);
            }
            // Single also fails if a second hand was dealt before everyone stood up.
            Assert.Single(board.Game.FinishedHands());
            foreach ((ProtoClient who, short at) in players)
            {
                who.Request<TMsgResponseStandUp>(MSGID.MSGID_STANDUP, new TMsgRequestStandUp { nRoomID = opened.nRoomID });
            }
            return board;
        }

        // my winnings at a board
        public long Profit(Board board)
        {
            // Summed over every finished hand at the board; 0 if Me had no seat in any of them.
            return board.Game.FinishedHands().SelectMany(h => h.Players).Where(p => p.Uin == Me.Uin).Sum(p => p.Change);
        }

        public void Dispose()
        {
            Me.Dispose();
            // A null open id removes the variable again rather than setting it empty.
            Environment.SetEnvironmentVariable("MSDK_OPENID", openId);
            TableGame.ActionSeconds = action;
            TableGame.GraceSeconds = grace;
            TableGame.ComputerMilliseconds = computer;
        }
    }
}
