using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using MiniGameProtoTexas;
using TelroNor;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests.Table
{
    // J14-J19: the table scene against the server stand-in's dealer — a board made from the hub, sitting down, the host
    // starting, a hand played from the action bar to the showdown, standing up and leaving, time-outs, showing cards
    // and buying think time.
    [Collection("Engine")]
    public class TableTests
    {
        // seat views: players0 is always me once seated
        private const string Me = "players0/";

        // the hub's create-board panel, its start button, then the table (watching, not seated yet)
        internal static void EnterNewBoard(GameDriver game)
        {
            Hub.HubTests.EnterHub(game);
            game.Click("GroupMainPanel/createBtn");
            Assert.True(game.RunUntil(() => game.Find("GroupBoardPanel/startButton") != null, 3f));
            game.Click("GroupBoardPanel/startButton");
            // Waits for the room info text as well as the scene, so the room data has arrived.
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui" && game.Text("roomInfoText0") != "", 5f));
        }

        internal static Board MyBoard()
        {
            return Boards.Current(LoginModel.instance.uin);
        }

        internal static string MyName()
        {
            return "玩家" + LoginModel.instance.uin;
        }

        // sits at the seat shown at sit-down button VIEW and, as the host, starts; returns when the first hand is dealt
        internal static void SitAndStart(GameDriver game, int view)
        {
            game.Click("sitDownBtns" + view);
            Assert.True(game.RunUntil(() => game.Text(Me + "playerName") == MyName(), 3f));
            game.Click("Canvas/startButton");
            // Any of the three signs counts, because the fast computer may already have moved the
            // hand on.
            Assert.True(game.RunUntil(() => MyBoard().Game.Hands.Count > 0 || MyTurn(game) || game.Find(Me + "cardTypeContainer") != null, 8f));
        }

        // an action the bar offers (fold, check, call, all-in, a quick bet), or null when it offers none
        internal static GameObject ActionButton(GameDriver game)
        {
            // The first button found, in this order; Find gives null for a missing one.
            return new[] { "foldBtn", "checkBtn", "callBtn", "allinBtn", "defaultBetBtns0" }.Select(game.Find).FirstOrDefault(b => b != null);
        }

        internal static bool MyTurn(GameDriver game)
        {
            // Both the countdown on my head and the action bar are needed, since either can be
            // present on its own.
            return game.Find(Me + "playerHead/countDown") != null && game.Find("playActionBar/actionContainer") != null;
        }

        // what the server kept of the hands of my board
        internal static List<HandRecord> Hands()
        {
            return MyBoard().Game.Hands;
        }

        // speeds the computer player up for a test, and puts the dealer's settings back after it
        internal sealed class FastTable : IDisposable
        {
            /// <summary>
            /// Read at construction; Dispose writes them back because the settings are static and
            /// shared by the tests in the collection.
            /// </summary>
            private readonly int computer = TableGame.ComputerMilliseconds;
            private readonly int action = TableGame.ActionSeconds;

            public FastTable(int actionSeconds = 15)
            {
                // 50 ms per computer decision.
                TableGame.ComputerMilliseconds = 50;
                TableGame.ActionSeconds = actionSeconds;
            }

            public void Dispose()
            {
                TableGame.ComputerMilliseconds = computer;
                TableGame.ActionSeconds = action;
            }
        }

        // the face of a dealt card: its number and suit sprites (the style's arrays, indexed as PokerCardStyleB does)
        internal static string Face(PokerCard card)
        {
            return card.number.sprite.name + "/" + card.suitSmall.sprite.name;
        }

        internal static string Face(int card)
        {
            // Example: card 49 ("Ah") gives "numbers12/suitSmalls1", in the same form as the
            // sprite names above.
            return "numbers" + (card / 4) + "/suitSmalls" + (card % 4);
        }

        [Fact]
        public void J14_J15_J17_HostStartsAndICallAndCheckToTheShowdown()
        {
            using var fast = new FastTable();
            using var game = new GameDriver();
            EnterNewBoard(game);
            // J14: the room, nine empty seats but the computer's, and me taking the seat of the third button
            Assert.Equal(MyName() + "的牌局", game.Text("roomInfoText0"));
            // The blinds are 1 and 2; the chip counts below rely on them.
            Assert.Equal("1/2", game.Text("roomInfoText1"));
            Assert.Equal(MyBoard().Password, game.Text("roomInfoText2"));
            Assert.Equal("暂未开始", game.Text("roomInfoText3"));
            Assert.Equal("电脑", game.Text("players4/playerName"));
            // The computer's seat has no sit-down button.
            Assert.Null(game.Find("sitDownBtns4"));
            Assert.Null(ActionButton(game));                                // watching: nothing to act with
            game.Click("sitDownBtns2");
            // seated at seat 2 the table turns: I am at the bottom, the computer (seat 4) two places on
            Assert.True(game.RunUntil(() => game.Text(Me + "playerName") == MyName() && game.Text(Me + "totalMoney") == "200", 3f));
            // Seat 2 on the server is still shown as players0.
            Assert.Equal(2, MyBoard().SeatOf(LoginModel.instance.uin));
            // The computer at seat 4 is two places on from my seat 2, so it shows at players2.
            Assert.Equal("电脑", game.Text("players2/playerName"));
            Assert.Null(game.Find("sitDownBtns0"));
            Assert.Null(ActionButton(game));                                // not started yet

            // J15: the host starts; two cards come to me face up with their hand type
            game.Click("Canvas/startButton");
            Assert.True(game.RunUntil(() => MyTurn(game), 8f));
            Assert.NotNull(ActionButton(game));
            Assert.Null(game.Find("Canvas/startButton"));
            Assert.NotEqual("暂未开始", game.Text("roomInfoText3"));
            Assert.True(game.RunUntil(() => game.Find(Me + "cardTypeContainer") != null, 3f));
            // Two hole cards alone can only make nothing or a pair.
            string[] types = { LGame.CARDTYPE_NONE, LGame.CARDTYPE_PAIR };
            Assert.Contains(game.Text(Me + "cardTypeLable"), types);
            PokerCard[] mine = game.Find(Me + "pokerCardGroup").GetComponentsInChildren<PokerCard>();
            Assert.Equal(2, mine.Length);

            // I call or check on every street until the hand is over; while the computer thinks I have no actions
            game.Click(game.Find("actionContainer/checkBtn") != null ? "actionContainer/checkBtn" : "actionContainer/callBtn");
            Assert.True(game.RunUntil(() => !MyTurn(game), 2f));
            Assert.Null(ActionButton(game));
            PlayOut(game, 1);
            HandRecord hand = Hands()[0];
            HandRecord.PlayerResult me = hand.Players.First(p => p.Uin == LoginModel.instance.uin);
            // The faces dealt on the client match the cards the server recorded for me.
            Assert.Equal(me.Cards.Select(Face), mine.Select(Face));
            Assert.True(hand.Showdown);
            Assert.DoesNotContain(hand.Actions, a => a.Uin == me.Uin && a.Cmd == CmdType.CMD_REQUEST_FOLD);

            // J17: the showdown names the winner with his hand type, and the pot goes to him
            HandRecord.PlayerResult winner = hand.Players.First(p => p.Uin == hand.Winners[0]);
            // With only two players, the winner is either me or the computer at players2.
            string winnerSeat = winner.Uin == me.Uin ? Me : "players2/";
            Assert.True(game.RunUntil(() => (game.Text(winnerSeat + "playerName") ?? "").EndsWith("赢"), 8f));
            // Both seats must show the end chips the server recorded.
            Assert.True(game.RunUntil(() => game.Text(Me + "totalMoney") == me.EndChips.ToString()
                && game.Text("players2/totalMoney") == hand.Players.First(p => p.Uin != me.Uin).EndChips.ToString(), 5f));
            Assert.Equal(5, hand.PublicCards.Count);
            Assert.NotEqual(me.StartChips, me.EndChips);
        }

        [Fact]
        public void J16_FoldEndsMyHandAndARaiseBelowTheMinimumIsRaisedToIt()
        {
            using var fast = new FastTable();
            using var game = new GameDriver();
            EnterNewBoard(game);
            SitAndStart(game, 0);
            // first hand: I am the small blind and fold; the hand is over, the blinds go to the computer
            Assert.True(game.RunUntil(() => MyTurn(game), 5f));
            game.Click("actionContainer/foldBtn");
            Assert.True(game.RunUntil(() => Hands().Count == 1, 3f));
            Assert.NotNull(game.Find(Me + "mAction3"));                   // the fold badge on my seat
            HandRecord.PlayerResult me = Hands()[0].Players.First(p => p.Uin == LoginModel.instance.uin);
            Assert.Equal(1, me.FoldRound);
            Assert.Equal(new[] { TableGame.ComputerUin }, Hands()[0].Winners);
            // 200 minus the small blind of 1.
            Assert.True(game.RunUntil(() => game.Text(Me + "totalMoney") == "199", 8f));

            // second hand: the computer calls my big blind; I pull the raise slider below its bottom: it shows the
            // minimum raise (to 4), and that is what the server gets
            Assert.True(game.RunUntil(() => MyTurn(game) && game.Find("actionContainer/checkBtn") != null, 10f));
            PlayerBetSprite slider = game.Find("actionContainer/betSprite").GetComponent<PlayerBetSprite>();
            PointerEventData touch = new PointerEventData(EventSystem.current);
            // A drag of 200 px down takes the slider below its bottom, where it holds at the
            // minimum raise.
            slider.OnPointerDown(touch);
            touch.position += new Vector2(0, -200);
            slider.OnDrag(touch);
            slider.OnPointerUp(touch);
            Assert.Equal("4", game.Text("betSprite/betText"));
            game.Click("betSprite/betButton");
            // The chips put in show 4 next to the mAction0 badge.
            Assert.True(game.RunUntil(() => game.Text(Me + "playerChipPot/chipText") == "4" && game.Find(Me + "mAction0") != null, 3f));
            PlayOut(game, 2);
            HandRecord.ActionRecord raise = Hands()[1].Actions.First(a => a.Uin == LoginModel.instance.uin && !a.Blind);
            Assert.Equal(CmdType.CMD_REQUEST_BET, raise.Cmd);
            Assert.Equal(2, raise.Amount);                                  // 2 more on my big blind: a raise to 4

            // the board's time runs out: it closes, and my chips go back to my coins, which the hub then shows
            long coins = Profiles.Get(LoginModel.instance.uin).Balance + Hands()[1].Players.First(p => p.Uin == LoginModel.instance.uin).EndChips;
            // Duration is in minutes and StartTime in seconds; moving the start back by Duration *
            // 60 makes the board due to close now.
            MyBoard().StartTime -= MyBoard().Duration * 60L;
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "牌局已结束，请在->生涯->战绩查看个人战绩", 10f));
            game.Click("InfoPanel/OK");
            // Waits for both the scene and the updated balance, which may arrive at different
            // times.
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui" && UserModel.instance.GetMyUserData().lBallance == coins, 5f));
        }

        [Fact]
        public void J19_IStandUpToWatchThenLeaveBackToTheHub()
        {
            using var game = new GameDriver();
            EnterNewBoard(game);
            game.Click("sitDownBtns3");
            Assert.True(game.RunUntil(() => game.Text(Me + "playerName") == MyName(), 3f));
            Assert.Null(game.Find("sitDownBtns0"));

            // the menu's second button: up from the seat, still at the table
            game.Click("Canvas/openBtn");
            Assert.True(game.RunUntil(() => game.Find("ActionPanel(Clone)/actionButtons1") != null, 2f));
            game.Click("ActionPanel(Clone)/actionButtons1");
            // the table stays turned as it was: my empty seat at the bottom, the computer (seat 4) next to it
            Assert.True(game.RunUntil(() => game.Find("sitDownBtns0") != null && game.Find("ActionPanel(Clone)") == null, 3f));
            Assert.Equal(-1, MyBoard().SeatOf(LoginModel.instance.uin));
            Assert.Contains(LoginModel.instance.uin, MyBoard().Watchers);
            Assert.DoesNotContain(game.Texts(), t => t == MyName());
            // The computer at seat 4 is one place on from my old seat 3, so it shows at players1.
            Assert.Equal("电脑", game.Text("players1/playerName"));

            // the menu's first button: out of the table, back to the hub
            Board board = MyBoard();
            game.Click("Canvas/openBtn");
            Assert.True(game.RunUntil(() => game.Find("ActionPanel(Clone)/actionButtons0") != null, 2f));
            game.Click("ActionPanel(Clone)/actionButtons0");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui" && game.Find("GroupMainPanel/createBtn") != null, 5f));
            Assert.True(game.RunUntil(() => MyBoard() == null, 2f));
            Assert.DoesNotContain(LoginModel.instance.uin, board.Watchers);
        }

        [Fact]
        public void J18_IBuyThinkTimeThenShowACardAfterFolding()
        {
            using var fast = new FastTable();
            using var game = new GameDriver();
            EnterNewBoard(game);
            SitAndStart(game, 0);
            Assert.True(game.RunUntil(() => MyTurn(game), 5f));
            // The first extra think time is free.
            Assert.Equal("免费", game.Text("mThinktimeText"));
            game.Click("Canvas/mThinkButton");
            // 20 more seconds shown on my head; the next one costs diamonds
            Assert.True(game.RunUntil(() => game.Text(Me + "mHeadThinkEffectText") == TableGame.ThinkSeconds.ToString(), 3f));
            Assert.True(game.RunUntil(() => game.Text("mThinktimeText") == TableGame.ThinkCost.ToString(), 3f));

            game.Click("actionContainer/foldBtn");
            // The show button is waited on together with the server finishing the hand.
            Assert.True(game.RunUntil(() => game.Find("mShowLeftBtn") != null && Hands().Count == 1, 5f));
            game.Click("mShowLeftBtn");
            // the others see my left card: "亮牌" on my seat, and the server keeps what I showed
            Assert.True(game.RunUntil(() => game.Text(Me + "playerName") == "亮牌", 8f));
            Assert.Equal(1, Hands()[0].Players.First(p => p.Uin == LoginModel.instance.uin).ShowType);
        }

        // checks or calls whenever it is my turn until the server has finished HANDS hands
        internal static void PlayOut(GameDriver game, int hands)
        {
            // Each poll either finishes or acts once if it is my turn; 20 s covers all the hands
            // together.
            Assert.True(game.RunUntil(() =>
            {
                if (Hands().Count >= hands)
                    return true;
                if (MyTurn(game))
                    game.Click(game.Find("actionContainer/checkBtn") != null ? "actionContainer/checkBtn" : "actionContainer/callBtn");
                return false;
            }, 20f));
        }
    }
}
