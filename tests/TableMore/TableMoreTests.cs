/*
 * Table scenario tests for chat and faces, voice messages, the shop, board statistics, the last
 * hand's review and hand replay, with the shared helpers they and the rule tests use. SitDown puts
 * my client into seat 0 of a new board. SeatOther adds a second player on a separate ProtoClient
 * link, and SeatView finds the seat view showing a given uin's name. Some tests hook the static
 * Session.Received event to collect the ids of messages my session receives, and unhook it in
 * finally. RecordAndPlayBack plays one hand, returns to the hub and starts that hand's replay from
 * the career panel. Faces turns a card container into face strings to compare with HandRecord
 * cards.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using IxlaRio;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Tests.Career;
using Tests.Friends;
using Tests.Table;

namespace Tests.TableMore
{
    // J20-J25 at a table made from the hub, against the server stand-in: chat and faces, a voice message from the
    // microphone, the shop (chips, coins, diamonds), the board's statistics, the last hand's review, a hand's replay.
    [Collection("Engine")]
    public class TableMoreTests
    {
        private const string Me = "players0/";

        // a second player on his own link takes the first free seat of my board
        internal static ProtoClient SeatOther(GameDriver game, string openId)
        {
            // The returned client is disposable; callers hold it with using.
            ProtoClient other = new ProtoClient(openId);
            Board board = TableTests.MyBoard();
            // The first request joins the board by its password; its result isn't checked.
            TMsgRequestSitDown join = new TMsgRequestSitDown();
            join.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_ANSWER_INVITE;
            join.sTablePassword = board.Password;
            other.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, join);
            TMsgRequestSitDown seat = new TMsgRequestSitDown();
            seat.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_CHOOSESEATES;
            seat.nRoomID = board.RoomId;
            // A seat holding 0 counts as free, and the first one is chosen. With no free seat
            // IndexOf gives -1, which is sent as the seat id.
            seat.nSeatID = (short)System.Array.IndexOf(board.Seats, 0u);
            Assert.Equal(0, other.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, seat).nResultID);
            // Waits until my client shows his name in one of its seat views.
            Assert.True(game.RunUntil(() => SeatView(game, other.Uin) != null, 3f));
            return other;
        }

        // the seat view ("playersN/") showing that player's name
        internal static string SeatView(GameDriver game, uint uin)
        {
            // Tries players0/ to players8/ and returns the first whose name reads like MyName for
            // that uin, or null when none does.
            return Enumerable.Range(0, 9).Select(i => "players" + i + "/").FirstOrDefault(v => game.Text(v + "playerName") == "玩家" + uin);
        }

        /// <summary>
        /// The destination is set to the speaker's own uin. The result is 0 when he sits at a table
        /// and 1 when he is at none, as the rule tests check.
        /// </summary>
        internal static TMsgResponseTalkOnTable Say(ProtoClient who, string msg)
        {
            TMsgRequestTalkOnTable talk = new TMsgRequestTalkOnTable();
            talk.iDstUin = (int)who.Uin;
            talk.strMsg = msg;
            return who.Request<TMsgResponseTalkOnTable>(MSGID.MSGID_TALKONTABLE, talk);
        }

        // seated at a new table, once the table's state that follows the seat has come
        internal static void SitDown(GameDriver game)
        {
            TableTests.EnterNewBoard(game);
            game.Click("sitDownBtns0");
            Assert.True(game.RunUntil(() => game.Text(Me + "playerName") == TableTests.MyName() && game.Text(Me + "totalMoney") == "200", 3f));
            // The condition never holds, so this always runs the full half second before
            // returning.
            game.RunUntil(() => false, 0.5f);
        }

        [Fact]
        public void J20_LinesAndFacesShowOverTheSeatThatSentThemAndTheLinesInTheHistory()
        {
            using var game = new GameDriver();
            // Every message id my session receives is queued; the encrypted flag is ignored. The
            // handler is removed in finally, so later tests in the collection don't feed this
            // queue.
            var received = new ConcurrentQueue<int>();
            System.Action<int, bool> watch = (id, encrypted) => received.Enqueue(id);
            Session.Received += watch;
            try
            {
                SitDown(game);
                using var other = SeatOther(game, "tablemore-other");
                // my line from the chat panel, my face from the face panel: over my seat
                game.Click("chatBtn");
                Assert.True(game.RunUntil(() => game.Find("ChatPanel(Clone)/sendBtn") != null, 2f));
                // The input's text is set directly instead of typed.
                game.Find("ChatPanel(Clone)/chatInput").GetComponent<InputField>().text = "大家好";
                game.Click("ChatPanel(Clone)/sendBtn");
                Assert.True(game.RunUntil(() => game.Text(Me + "mChatDisplayPanel/mChatMsg") == "大家好", 2f));
                game.Click("faceButton");
                Assert.True(game.RunUntil(() => game.Find("faceContainerGrid/bang") != null, 2f));
                game.Click("faceContainerGrid/bang");
                Assert.True(game.RunUntil(() => game.Find("Canvas/seat0/bang(Clone)") != null, 2f));
                Assert.Equal("/bang", ChatModel.instance.m_lastUseFace[0]);
                // By now two table-talk messages have come back to my session, one for the line
                // and one for the face.
                Assert.True(game.RunUntil(() => received.Count(id => id == (int)MSGID.MSGID_TALKONTABLE) == 2, 2f));

                // his line over his seat; he got mine (the server relays them to the others at the table)
                Assert.Equal(0, Say(other, "你好").nResultID);
                string his = SeatView(game, other.Uin);
                Assert.True(game.RunUntil(() => game.Text(his + "mChatDisplayPanel/mChatMsg") == "你好", 2f));
                // The other player got two table-message pushes, my line and my face.
                Assert.Equal(2, other.Pushes.Count(id => id == MSGID.MSGID_PUSH_TABLEMSG));

                // the history: my line on my side, his on the others' side; faces are not kept
                game.Click("chatBtn");
                // Both history rows are polled together: prefab1 holds my line and prefab holds
                // his.
                Assert.True(game.RunUntil(() => game.Text("mChatListPanel/prefab1(Clone)/mChatMsg") == "大家好"
                    && game.Text("mChatListPanel/prefab(Clone)/mChatMsg") == "你好", 2f));
            }
            finally
            {
                // Unhooked even when an assertion above fails.
                Session.Received -= watch;
            }
        }

        [Fact]
        public void J21_HeldDownTheMicrophoneSendsAVoiceMessageThatReachesTheOtherSeatAndPlaysAtMine()
        {
            using var game = new GameDriver();
            var received = new ConcurrentQueue<int>();
            System.Action<int, bool> watch = (id, encrypted) => received.Enqueue(id);
            Session.Received += watch;
            try
            {
                SitDown(game);
                using var other = SeatOther(game, "tablemore-listener");
                // My session must first receive the voice service's key; the short run after it
                // lets that key be applied before the microphone is pressed.
                Assert.True(game.RunUntil(() => received.Contains((int)MSGID.MSGID_GETAPOLLOUSERAUTHKEY), 3f));
                game.RunUntil(() => false, 0.2f);                               // the voice service's key has come

                // a second held down: "speaking" counts down, let go it is sent
                MicrophoneButton mic = game.Find("buttonLayer/microphoneButton").GetComponent<MicrophoneButton>();
                PointerEventData touch = new PointerEventData(EventSystem.current);
                mic.OnPointerDown(touch);
                // Pressing starts the recording panel, whose text is polled for the speaking
                // prompt for up to a second.
                Assert.True(game.RunUntil(() => (game.Text("VoiceSprite(Clone)/text") ?? "").StartsWith("说话中"), 1f));
                // The button is held 1.2 s more, which the history shows below as 1''.
                game.RunUntil(() => false, 1.2f);
                mic.OnPointerUp(touch);
                // Checked right after release, without waiting: the recording panel is already
                // gone.
                Assert.Null(game.Find("VoiceSprite(Clone)"));

                // it comes back from the server: my seat's speaker mark while it plays, then the history
                Assert.True(game.RunUntil(() => game.Find(Me + "voiceSpeaker") != null, 3f));
                // The id list is checked for the voice message coming back from the server.
                Assert.Contains((int)MSGID.MSGID_SENDVOICEMSG, received);
                Say(other, "收到");
                Assert.Contains(MSGID.MSGID_PUSH_VOICEMSG, other.Pushes);
                Assert.True(game.RunUntil(() => game.Find(Me + "voiceSpeaker") == null, 3f));
                game.Click("chatBtn");
                Assert.True(game.RunUntil(() => game.Text("mChatListPanel/prefab1(Clone)/voiceTime") == "1''", 2f));
                // The newest history entry's message is a path, and a file exists there.
                Assert.True(File.Exists(ChatModel.instance.mTHistoryMsgList.First().mMsg));
            }
            finally
            {
                Session.Received -= watch;
            }
        }

        [Fact]
        public void J22_TheShopAddsChipsSellsCoinsForDiamondsAndLeavesDiamondsUnpaid()
        {
            using var game = new GameDriver();
            SitDown(game);
            // The same profile object is read again after each purchase, so these checks see the
            // server's balance and diamonds change live.
            Profile me = Profiles.Get(LoginModel.instance.uin);
            long coins = me.Balance;
            // chips: the first step of the slider, one more buy-in, paid in coins
            game.Click("shopBtn");
            Assert.True(game.RunUntil(() => game.Find("ShopPanel(Clone)/togglePanels0/mDiamonPanel") != null, 2f));      // the first tab
            // Before the chips tab is chosen, its exchange button doesn't exist.
            Assert.Null(game.Find("ShopPanel(Clone)/togglePanels2/mChangeChipBtn"));
            game.Click("ShopPanel(Clone)/toggles2");
            Assert.Null(game.Find("ShopPanel(Clone)/togglePanels0/mDiamonPanel"));
            Assert.Equal(new[] { "200", "400", "600" }, Enumerable.Range(0, 3).Select(i => game.Text("ShopPanel(Clone)/togglePanels2/moneyTexts" + i)));
            // The slider is left at its first step, one 200 buy-in: the seat goes from 200 to 400
            // and 200 coins are paid.
            game.Click("ShopPanel(Clone)/togglePanels2/mChangeChipBtn");
            Assert.True(game.RunUntil(() => game.Text(Me + "totalMoney") == "400" && game.Find("ShopPanel(Clone)") == null, 3f));
            Assert.Equal(coins - 200, me.Balance);

            // coins: 10000 for 10 diamonds
            game.Click("shopBtn");
            game.Click("ShopPanel(Clone)/toggles1");
            Assert.True(game.RunUntil(() => game.Text("mCoinPanel/prefab(Clone)/mPrice") == "10", 3f));
            game.Click("mCoinPanel/prefab(Clone)");
            Assert.Equal("您确定以<color=#ec9600> 10 </color>钻石购买<color=#ec9600> 1万金币？</color>", game.Text("InfoPanel/Text"));
            game.Click("InfoPanel/OK");
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "购买成功", 3f));
            // Both values are checked at once: coins up by 10000 after the chips' 200, diamonds
            // down 10 from the start.
            Assert.Equal((coins - 200 + 10000, Lobby.StartDiamonds - 10), (me.Balance, me.Diamonds));
            game.Click("InfoPanel/OK");

            // diamonds: 60 for 6 yuan through the billing SDK, which does not pay
            game.Click("ShopPanel(Clone)/toggles0");
            game.Click("mDiamonPanel/prefab(Clone)");
            Assert.StartsWith("您确定以<color=#ec9600> ￥6 </color>购买", game.Text("InfoPanel/Text"));
            game.Click("InfoPanel/OK");
            // Payment fails and no diamond is added; the 10 spent on coins stay spent.
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "支付失败", 3f));
            Assert.Equal(Lobby.StartDiamonds - 10, me.Diamonds);
        }

        [Fact]
        public void J23_AfterTwoHandsTheStatisticsShowTwoHandsBothPlayersAndTheVisitor()
        {
            using var fast = new TableTests.FastTable();
            using var game = new GameDriver();
            TableTests.EnterNewBoard(game);
            // The visitor joins by password but chooses no seat, so he only watches and shows in
            // the visitor panel.
            using var visitor = new ProtoClient("tablemore-visitor");
            TMsgRequestSitDown join = new TMsgRequestSitDown();
            join.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_ANSWER_INVITE;
            join.sTablePassword = TableTests.MyBoard().Password;
            visitor.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, join);
            TableTests.SitAndStart(game, 0);
            TableTests.PlayOut(game, 2);

            game.Click("roundInfoBtn");
            // Waits for the hand count, a filled buy-in text and a visitor row together, since the
            // panel fills in over several updates.
            Assert.True(game.RunUntil(() => game.Text("RoundInfoPanel(Clone)/handCountText") == "2"
                && game.Text("mPlayerPanel/prefab(Clone)/buyInText") != "" && game.Find("mVisitorPanel/prefab(Clone)") != null, 3f));
            // Two players, each buying in 200.
            Assert.Equal("400", game.Text("RoundInfoPanel(Clone)/totalBuyInText"));
            // each with his buy-in and his result over both hands, the winner first
            string[] results = CareerTests.Column(game, "mPlayerPanel", "winNumText");
            // Each expected row is name, space, and EndChips after the second hand minus the 200
            // buy-in, with "+" at zero or more. For example 215 gives "+15" and 185 gives "-15".
            // Both sides are sorted, so row order isn't checked here.
            Assert.Equal(TableTests.Hands()[1].Players.Select(p => p.Name + " " + (p.EndChips >= 200 ? "+" : "") + (p.EndChips - 200)).OrderBy(r => r),
                CareerTests.Column(game, "mPlayerPanel", "nickText").Zip(results, (name, result) => name + " " + result).OrderBy(r => r));
            // The result column is in descending numeric order; int.Parse reads the leading sign.
            Assert.Equal(results.OrderByDescending(int.Parse), results);
            Assert.Equal(new[] { "买入200", "买入200" }, CareerTests.Column(game, "mPlayerPanel", "buyInText"));
        }

        [Fact]
        public void J24_TheReviewShowsTheLastHandsCardsAndEachStreetsActions()
        {
            using var fast = new TableTests.FastTable();
            using var game = new GameDriver();
            SitDown(game);
            game.Click("Canvas/startButton");
            TableTests.PlayOut(game, 1);
            HandRecord hand = TableTests.Hands()[0];
            // Waits for a win text anywhere before the review is opened.
            Assert.True(game.RunUntil(() => game.Texts().Any(t => t.EndsWith("赢")), 5f));

            game.Click("reviewBtn");
            // The review is ready once the computer's river text has been filled in.
            Assert.True(game.RunUntil(() => game.Text("BoardReviewPanel(Clone)/items1/riverActionText") == "过牌", 3f));
            Assert.Equal("盲注：1/2", game.Text("BoardReviewPanel(Clone)/blindText"));
            // a row a player by seat: I (seat 0, the small blind) call and check, the computer checks
            string[] streets = { "preflopActionText", "flopActionText", "turnActionText", "riverActionText" };
            Assert.Equal(new[] { "跟注2", "过牌", "过牌", "过牌" }, streets.Select(s => game.Text("BoardReviewPanel(Clone)/items0/" + s)));
            Assert.Equal(new[] { "过牌2", "过牌", "过牌", "过牌" }, streets.Select(s => game.Text("BoardReviewPanel(Clone)/items1/" + s)));
            // Row 0 is seat 0 (me) and row 1 is seat 4 (the computer). Each row shows that
            // player's hole cards and the same board split into flop, turn and river.
            for (int i = 0; i < 2; i++)
            {
                string row = "BoardReviewPanel(Clone)/items" + i + "/";
                Assert.Equal(hand.Players.First(p => p.Seat == new[] { 0, 4 }[i]).Cards.Select(TableTests.Face), Faces(game, row + "handCardContainer"));
                Assert.Equal(hand.PublicCards.Take(3).Select(TableTests.Face), Faces(game, row + "flopCardContainer"));
                Assert.Equal(new[] { TableTests.Face(hand.PublicCards[3]) }, Faces(game, row + "turnCardContainer"));
                Assert.Equal(new[] { TableTests.Face(hand.PublicCards[4]) }, Faces(game, row + "riverCardContainer"));
            }
        }

        // a hand I play at a new table and, back in the hub, its replay started from the career's replay list
        internal static HandRecord RecordAndPlayBack(GameDriver game)
        {
            // a new process: no replays known yet (the manager is not a model, so the driver's restart keeps it)
            typeof(ReplayManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // The hand is played by checking or calling through PlayOut, with FastTable set by the
            // caller.
            SitDown(game);
            game.Click("Canvas/startButton");
            TableTests.PlayOut(game, 1);
            HandRecord hand = TableTests.Hands()[0];
            // The hand is written as exactly one replay file, found under my uin's replay
            // directory.
            Assert.True(game.RunUntil(() => ReplayManager.Instance.ReplayFileInfo.vecFileInfo.Count == 1, 3f));
            string file = ReplayManager.Instance.ReplayFileInfo.vecFileInfo[0].sFileName;
            Assert.True(File.Exists(DataPathManager.instance.GetPathWithEnvUinAndName(LoginModel.instance.uin, ReplayManager.ReplayPath) + file));

            // The menu's first button leaves the table for the hub.
            game.Click("Canvas/openBtn");
            Assert.True(game.RunUntil(() => game.Find("ActionPanel(Clone)/actionButtons0") != null, 2f));
            game.Click("ActionPanel(Clone)/actionButtons0");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui" && game.Find("GroupMainPanel/createBtn") != null, 5f));
            FriendsTests.OpenTab(game, 3, "CareerPanel");
            FriendsTests.Open(game, "CareerPanel/paipuBtn", "Career/ReplayRecordPanel");
            Assert.True(game.RunUntil(() => game.Find("ReplayRecordPanel/importantToggle") != null, 2f));
            if (game.Find("ReplayRecordPanel/importantToggle").GetComponent<Toggle>().isOn)
            {
                FriendsTests.Tap(game, "ReplayRecordPanel/importantToggle");           // all hands, not only the big ones
            }
            // Exactly one replay is listed; its play button is reached through the row's own name.
            Assert.True(game.RunUntil(() => CareerTests.Rows(game, "ReplayRecordPanel/baseGrid").Length == 1, 3f));
            game.Click(CareerTests.Rows(game, "ReplayRecordPanel/baseGrid")[0].name + "/playButton");
            // The replay is running once the table scene is loaded and my name is on the bottom
            // seat.
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui" && game.Text(Me + "playerName") == TableTests.MyName(), 5f));
            return hand;
        }

        // the seat view of the hand's winner as the replay shows it: mine at the bottom, the computer's by his name
        internal static string WinnerView(GameDriver game, HandRecord hand)
        {
            // My seat is always players0/. Otherwise the first view named as the computer is
            // returned, and First throws when no view has that name.
            return hand.Winners[0] == LoginModel.instance.uin ? Me
                : Enumerable.Range(0, 9).Select(i => "players" + i + "/").First(v => game.Text(v + "playerName") == "电脑");
        }

        [Fact]
        public void J25_AHandIsRecordedToAFileAndPlayedBackWithTheSameBoardAndWinner()
        {
            using var fast = new TableTests.FastTable();
            using var game = new GameDriver();
            HandRecord hand = RecordAndPlayBack(game);
            string winner = WinnerView(game, hand);
            // Checked before the board fills: both the whole board and the winner's mark must
            // match the recorded hand within ten seconds.
            Assert.NotNull(game.Find("playReplay/pauseButton"));
            Assert.Null(game.Find("playReplay/playButton"));                 // it plays: only the pause shows
            Assert.Null(game.Find("Canvas/startButton"));
            Assert.True(game.RunUntil(() => Faces(game, "Canvas/publicCardsView").Length == 5 && (game.Text(winner + "playerName") ?? "").EndsWith("赢"), 10f));
            Assert.Equal(hand.PublicCards.Select(TableTests.Face), Faces(game, "Canvas/publicCardsView"));
        }

        /// <summary>
        /// Returns an empty array when the container isn't found. Otherwise it returns each
        /// PokerCard under it, in hierarchy order, as number and suit sprite names, so it can be
        /// compared with TableTests.Face of the recorded cards.
        /// </summary>
        internal static string[] Faces(GameDriver game, string path)
        {
            GameObject cards = game.Find(path);
            return cards == null ? new string[0] : cards.GetComponentsInChildren<PokerCard>().Select(TableTests.Face).ToArray();
        }
    }
}
