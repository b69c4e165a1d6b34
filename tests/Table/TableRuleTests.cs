using System.Collections;
using System.Linq;
using System.Reflection;
using GameServer;
using MiniGameProtoTexas;
using TelroNor;
using Xunit;
using static Tests.Table.TableTests;

namespace Tests.Table
{
    // The rules and branches the table jobs rest on: what the client does by itself when my time is up, and all-in
    // when my chips are short of a raise.
    [Collection("Engine")]
    public class TableRuleTests
    {
        private const string Me = "players0/";

        [Fact]
        public void WhenMyTimeIsUpIFoldFacingABetAndCheckOtherwise()
        {
            // A 1 s countdown makes my time run out quickly.
            using var fast = new FastTable(actionSeconds: 1);
            using var game = new GameDriver();
            EnterNewBoard(game);
            SitAndStart(game, 0);
            uint uin = LoginModel.instance.uin;
            // first hand I am the small blind, facing 1 more: the countdown runs out and I fold (long before the
            // server would act for me)
            Assert.True(game.RunUntil(() => Hands().Count == 1, 3f + TableGame.GraceSeconds / 2f));
            Assert.Equal(CmdType.CMD_REQUEST_FOLD, Hands()[0].Actions.Last(a => a.Uin == uin).Cmd);
            // second hand I am the big blind and the computer only calls: nothing to pay, I check on every street
            Assert.True(game.RunUntil(() => Hands().Count == 2, 15f));
            // Posted blinds are not choices, so they are left out.
            Assert.All(Hands()[1].Actions.Where(a => a.Uin == uin && !a.Blind), a => Assert.Equal(CmdType.CMD_REQUEST_CHECK, a.Cmd));
            // Four checks: preflop, flop, turn and river.
            Assert.Equal(4, Hands()[1].Actions.Count(a => a.Uin == uin && !a.Blind));
        }

        [Fact]
        public void WithChipsShortOfARaiseOnlyAllInIsOffered()
        {
            using var fast = new FastTable();
            using var game = new GameDriver();
            EnterNewBoard(game);
            game.Click("sitDownBtns0");
            Assert.True(game.RunUntil(() => game.Text(Me + "totalMoney") == "200", 3f));
            // the dealer has only 3 of my chips at the table
            TableGame dealer = MyBoard().Game;
            // Private dictionary of seats keyed by uin; the names "players" and "Chips" must match
            // TableGame.
            object seat = ((IDictionary)typeof(TableGame).GetField("players", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dealer))[LoginModel.instance.uin];
            // 3L because Chips is a long and SetValue needs the exact boxed type.
            seat.GetType().GetField("Chips").SetValue(seat, 3L);
            game.Click("Canvas/startButton");

            // small blind paid, 2 left: the minimum raise (to 4) is more than I have, so no slider, an all-in button
            Assert.True(game.RunUntil(() => MyTurn(game), 8f));
            // 3 minus the small blind of 1 leaves 2.
            Assert.Equal("2", game.Text(Me + "totalMoney"));
            Assert.Null(game.Find("actionContainer/betSprite"));
            game.Click("actionContainer/allinBtn");
            Assert.True(game.RunUntil(() => game.Find(Me + "mAction4") != null, 2f));      // the all-in badge
            Assert.True(game.RunUntil(() => Hands().Count == 1, 8f));
            HandRecord.ActionRecord allin = Hands()[0].Actions.First(a => a.Uin == LoginModel.instance.uin && !a.Blind);
            Assert.Equal(CmdType.CMD_REQUEST_ALLIN, allin.Cmd);
            Assert.Equal(2, allin.Amount);
            Assert.Equal(5, Hands()[0].PublicCards.Count);                                 // the board runs out
        }
    }
}
