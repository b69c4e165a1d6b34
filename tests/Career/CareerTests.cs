using System;
using System.Linq;
using System.Reflection;
using GameServer;
using MiniGameClientProto;
using Msdk;
using TelroNor;
using Tests.Friends;
using Tests.Hub;
using Tests.Table;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests.Career
{
    // J26-J30: the career tab after boards played at the server stand-in's tables — the summary and statistics, the
    // head-to-head records, the boards' history and detail, the replays of one's hands, sharing a screenshot.
    [Collection("Engine")]
    public class CareerTests
    {
        // the hub, then the career tab
        internal static void OpenCareer(GameDriver game)
        {
            HubTests.EnterHub(game);
            FriendsTests.OpenTab(game, 3, "CareerPanel");
        }

        // the rows a list shows, top down
        internal static GameObject[] Rows(GameDriver game, string grid)
        {
            GameObject list = game.Find(grid);
            // A missing grid gives no rows. Rows are ordered by height on screen, because the
            // children's order need not be the order shown.
            return list == null ? new GameObject[0] : Enumerable.Range(0, list.transform.childCount).Select(i => list.transform.GetChild(i).gameObject)
                .Where(g => g.activeSelf && g.GetComponent<ItemRender>() != null)
                .OrderByDescending(g => g.GetComponent<RectTransform>().localPosition.y).ToArray();
        }

        // one text of each row, top down
        internal static string[] Column(GameDriver game, string grid, string text)
        {
            // Throws if a row has no child of that name.
            return Rows(game, grid).Select(row => row.transform.Find(text).GetComponent<Text>().text).ToArray();
        }

        // the statistics panel, on its opponents' page
        internal static void OpenOpponents(GameDriver game)
        {
            FriendsTests.Open(game, "CareerPanel/dataBtn", "CareerDataPanel");
            // The second toggle is the opponents' page.
            FriendsTests.Tap(game, "CareerDataPanel/toggles1");
        }

        [Fact]
        public void J26_AfterTwoBoardsTheCareerShowsTheirCountsAndTheBestProfit()
        {
            using var game = new GameDriver();
            using var boards = new CareerBoards();
            Board first = boards.Play("第一局", 0);       // I am the small blind and time out: folded, -1
            Board second = boards.Play("第二局", 5);      // the big blind: checked down to the showdown
            OpenCareer(game);

            // Each board deals one hand, so the best board and the best hand are the same figure.
            long best = Math.Max(boards.Profit(first), boards.Profit(second));
            // Waiting on the first figure covers the fetch; the others are read once it has
            // arrived.
            Assert.True(game.RunUntil(() => game.Text("CareerPanel/totalGroupText/mText") == "2", 5f));
            Assert.Equal("2", game.Text("CareerPanel/totalHandText/mText"));
            Assert.Equal(best.ToString(), game.Text("CareerPanel/maxEvGroupText/mText"));
            Assert.Equal(best.ToString(), game.Text("CareerPanel/maxEvHandText/mText"));

            // the statistics: half the hands won if the showdown was, every flop seen to the showdown, no all-in,
            // and the best five cards of the showdown
            FriendsTests.Open(game, "CareerPanel/dataBtn", "CareerDataPanel");
            // Only the second board's hand reached the showdown. Winning it is 1 of 2 hands, 50;
            // losing it is 0.
            string won = (second.Game.FinishedHands()[0].Winners.Contains(boards.Me.Uin) ? 50 : 0).ToString();
            Assert.True(game.RunUntil(() => game.Text("personalContainer/shenglvText") == won && game.Text("personalContainer/tanpailvText") == "100", 3f));
            Assert.Equal("0", game.Text("allinPanel/allinCountText"));
            Assert.Equal(5, game.Find("personalContainer/pokerCardGroup").GetComponentsInChildren<PokerCard>().Length);
            Assert.Null(game.Find("personalContainer/noCardTypeText"));
            Assert.Null(game.Find("CareerDataPanel/togglePanels1"));             // the first tab only
        }

        [Fact]
        public void J27_TheOpponentsSortByWhatIWonFromThemBothWaysAndByTheRecordType()
        {
            using var game = new GameDriver();
            using var boards = new CareerBoards();
            using var other = new ProtoClient("career-other");
            Board first = boards.Play("第一局", 0);                   // the computer wins my small blind: -1
            boards.Play("第二局", 1, (other, 0));                     // the other folds first, then I fold my small blind to the computer
            // Moved after the board has been played, so only the seven-day filter sees the
            // difference: 10 × 86400 seconds.
            first.StartTime -= 10 * 86400;                            // the first board was ten days ago
            OpenCareer(game);
            OpenOpponents(game);

            Assert.Null(game.Find("CareerDataPanel/togglePanels0/personalContainer"));   // the statistics' page gives way
            string computer = "电脑", him = "玩家" + other.Uin;
            Assert.True(game.RunUntil(() => Column(game, "opponetGrid", "nameText").SequenceEqual(new[] { him, computer }), 5f));
            Assert.Equal(new[] { "0", "-2" }, Column(game, "opponetGrid", "profitText"));
            Assert.Equal(new[] { "1", "2" }, Column(game, "opponetGrid", "countText"));
            Assert.Equal(new[] { "0", "2" }, Column(game, "opponetGrid", "loseText"));

            game.Click("togglePanels1/sortButton");
            Assert.True(game.RunUntil(() => Column(game, "opponetGrid", "nameText").SequenceEqual(new[] { computer, him }), 5f));
            Assert.Equal("升序", game.Text("togglePanels1/sortText"));
            game.Click("togglePanels1/sortButton");
            Assert.True(game.RunUntil(() => Column(game, "opponetGrid", "nameText").SequenceEqual(new[] { him, computer }), 5f));
            Assert.Equal("降序", game.Text("togglePanels1/sortText"));

            // the last seven days: only the second board
            game.Click("togglePanels1/toggles1");
            // Without the first board, the computer's record is the second board alone: -1 in one
            // hand.
            Assert.True(game.RunUntil(() => Column(game, "opponetGrid", "profitText").SequenceEqual(new[] { "0", "-1" }), 5f));
            Assert.Equal(new[] { "1", "1" }, Column(game, "opponetGrid", "countText"));
        }

        [Fact]
        public void J28_TheHistoryListsBothBoardsNewestFirstSwipesItsRangeAndRanksABoardsPlayers()
        {
            using var game = new GameDriver();
            using var boards = new CareerBoards();
            using var other = new ProtoClient("career-other");
            Board first = boards.Play("第一局", 0);
            boards.Play("第二局", 1, (other, 0));
            first.StartTime -= 10 * 86400;
            OpenCareer(game);
            FriendsTests.Open(game, "CareerPanel/recordBtn", "RecordPanel");

            Assert.True(game.RunUntil(() => Column(game, "RecordPanel/recordGrid", "groupNameText").SequenceEqual(new[] { "第二局", "第一局" }), 5f));
            Assert.Equal(new[] { "-1", "-1" }, Column(game, "RecordPanel/recordGrid", "evText"));
            // my winnings of the last 7, 30 and 100 days; the first circle lit
            Assert.Equal(("-1", "-2", "-2"), (game.Text("weekEvDescText/mText"), game.Text("monthEvDescText/mText"), game.Text("totalEvDescText/mText")));
            Assert.Equal(new[] { true, false, false }, Lit(game));

            // a swipe to the left brings the 30 days' background and circle; to the right back to the 7 days'
            Swipe(game, "RecordPanel/dragBg", -200);
            Assert.True(game.RunUntil(() => game.Find("dragBg/bg30") != null && game.Find("dragBg/bg7") == null, 2f));
            Assert.Equal(new[] { false, true, false }, Lit(game));
            Swipe(game, "RecordPanel/dragBg", 200);
            Assert.True(game.RunUntil(() => game.Find("dragBg/bg7") != null && game.Find("dragBg/bg30") == null, 2f));
            Assert.Equal(new[] { true, false, false }, Lit(game));

            // the second board's detail: its three players by their winnings, the winner marked
            game.Click(Rows(game, "RecordPanel/recordGrid")[0].name + "/itemButton");
            Assert.True(game.RunUntil(() => HubTests.CurrentPanel() == "RecordDetailPanel" && Rows(game, "detailGrid").Length == 3, 5f));
            // Ranked by winnings: the computer +1, the other 0, me -1.
            Assert.Equal(new[] { "电脑", "玩家" + other.Uin, "玩家" + boards.Me.Uin }, Column(game, "detailGrid", "groupNameText"));
            Assert.Equal(new[] { "+1", "0", "-1" }, Column(game, "detailGrid", "evText"));
            Assert.Equal(new[] { "1", "2", "3" }, Column(game, "detailGrid", "indexText"));
            Assert.Equal(new[] { true, false, false }, Rows(game, "detailGrid").Select(row => row.transform.Find("mvpMark").gameObject.activeSelf));
            Assert.Equal("第二局", game.Text("RecordDetailPanel/groupNameText"));
            Assert.Equal("1", game.Text("RecordDetailPanel/totalHandCount"));

            // back to the history, and from there back to the career
            game.Click("RecordDetailPanel/returnBtn");
            Assert.True(game.RunUntil(() => HubTests.CurrentPanel() == "RecordPanel", 3f));
            game.Click("RecordPanel/returnBtn");
            Assert.True(game.RunUntil(() => HubTests.CurrentPanel() == "CareerPanel" && game.Find("CareerPanel/recordBtn") != null, 3f));
        }

        [Fact]
        public void J29_TheImportantToggleKeepsOnlyTheBigHandsAndAReplayPlays()
        {
            // Declared first so it is disposed last, after the game, and leaves a new replay
            // manager behind.
            using var replays = new FreshReplays();
            using var fast = new TableTests.FastTable();
            using var game = new GameDriver();
            TableTests.EnterNewBoard(game);
            TableTests.SitAndStart(game, 0);
            // a small hand (I fold) and a big one (I go all in, the computer calls)
            Assert.True(game.RunUntil(() => TableTests.MyTurn(game), 5f));
            game.Click("actionContainer/foldBtn");
            Assert.True(game.RunUntil(() => TableTests.Hands().Count == 1, 5f));
            // the second hand: the computer calls my big blind, my option
            Assert.True(game.RunUntil(() => TableTests.MyTurn(game) && game.Find("actionContainer/checkBtn") != null, 10f));
            PlayerBetSprite slider = game.Find("actionContainer/betSprite").GetComponent<PlayerBetSprite>();
            PointerEventData touch = new PointerEventData(EventSystem.current);
            slider.OnPointerDown(touch);
            // Dragged far past the slider's top, which must read as all in.
            touch.position += new Vector2(0, 2000);                     // the slider pushed to its top
            slider.OnDrag(touch);
            slider.OnPointerUp(touch);
            Assert.Equal("all in", game.Text("betSprite/betText"));
            game.Click("betSprite/betButton");
            // Two files means both hands were recorded.
            Assert.True(game.RunUntil(() => ReplayManager.Instance.ReplayFileInfo.vecFileInfo.Count == 2, 10f));
            // The list with the important toggle on must match the count of my hands that moved
            // more than 50 big blinds.
            long big = 50 * TableTests.MyBoard().BigBlind;
            int bigHands = TableTests.Hands().Count(h => Math.Abs(h.Players.First(p => p.Uin == LoginModel.instance.uin).Change) > big);

            // Leaving the table through its menu brings the main scene back before the career tab
            // is opened.
            game.Click("Canvas/openBtn");
            Assert.True(game.RunUntil(() => game.Find("ActionPanel(Clone)/actionButtons0") != null, 2f));
            game.Click("ActionPanel(Clone)/actionButtons0");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui" && game.Find("GroupMainPanel/createBtn") != null, 5f));
            FriendsTests.OpenTab(game, 3, "CareerPanel");
            FriendsTests.Open(game, "CareerPanel/paipuBtn", "Career/ReplayRecordPanel");
            Toggle important = game.Find("ReplayRecordPanel/importantToggle").GetComponent<Toggle>();
            // The toggle's state on opening is not fixed, so it is switched on only if it is off.
            if (!important.isOn)
            {
                game.Click("ReplayRecordPanel/importantToggle");
            }
            Assert.True(game.RunUntil(() => Rows(game, "ReplayRecordPanel/baseGrid").Length == bigHands, 3f));
            game.Click("ReplayRecordPanel/importantToggle");
            Assert.True(game.RunUntil(() => Rows(game, "ReplayRecordPanel/baseGrid").Length == 2, 3f));
            // The table these hands were played at has blinds 1/2.
            Assert.Equal(new[] { "1/2", "1/2" }, Column(game, "ReplayRecordPanel/baseGrid", "blindText"));

            // the newest (the all-in) plays back at the table
            game.Click(Rows(game, "ReplayRecordPanel/baseGrid")[0].name + "/playButton");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui", 5f));
            Assert.True(ReplayManager.Instance.IsPlayReplay);
            // On failure, every text on screen is shown to help find the cause.
            Assert.True(game.RunUntil(() => game.Text("players0/playerName") == TableTests.MyName(), 5f), string.Join("|", game.Texts()));
        }

        [Fact]
        public void J30_AShareOfTheCareerSendsAScreenshotToWeChat()
        {
            using var game = new GameDriver();
            OpenCareer(game);
            // Counted first, so shares made earlier in the process don't satisfy the wait.
            int before = WGPlatform.Instance.shares.Count;
            game.Click("CareerPanel/shareButton");
            Assert.True(game.RunUntil(() => WGPlatform.Instance.shares.Count > before, 3f));
            Assert.StartsWith("weixin WechatScene_Session: photo of ", WGPlatform.Instance.shares.Last());
        }

        // The replay manager is no model: the driver's restart of the game keeps it (its list, its replay mode). A
        // test that records or plays replays starts with a new one and leaves a new one.
        internal sealed class FreshReplays : IDisposable
        {
            public FreshReplays()
            {
                // Cleared on creation too, so the test starts with a new manager, not one a
                // restart has kept.
                Dispose();
            }

            public void Dispose()
            {
                // Clears the private static field by name; if that field is renamed, GetField
                // returns null and this throws.
                typeof(ReplayManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
        }

        // which of the 7/30/100 circles is lit
        private static bool[] Lit(GameDriver game)
        {
            // A lit circle is one coloured white.
            return Enumerable.Range(0, 3).Select(i => game.Find("RecordPanel/smallCircles" + i).GetComponent<Image>().color == Color.white).ToArray();
        }

        // a horizontal swipe of dx over the object
        private static void Swipe(GameDriver game, string path, float dx)
        {
            GameObject go = game.Find(path);
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.pointerEnter = go;
            // The press and the drag start at the same point, so the whole movement is dx.
            data.pressPosition = data.position = new Vector2(360, 640);
            go.GetComponent<IBeginDragHandler>().OnBeginDrag(data);
            data.position += new Vector2(dx, 0);
            go.GetComponent<IDragHandler>().OnDrag(data);
            go.GetComponent<IEndDragHandler>().OnEndDrag(data);
            // One engine tick lets the panel act on the swipe before the caller checks it.
            EngineHost.Tick();
        }
    }
}
