/*
 * Three tests of the career screens, each driving the game client through a GameDriver against the
 * in-process server. The history test writes 41 boards straight into the server's boards and
 * scrolls the record list until all arrive; the opponents test plays one real board with
 * CareerBoards, opens the head-to-head list once, then stops the server and opens it again; the
 * replay test writes a replay index file on disk and opens the replay list.
 */
using System.Collections.Generic;
using System.Linq;
using GameServer;
using IxlaRio;
using MiniGameClientProto;
using TelroNor;
using Tests.Friends;
using Tests.Hub;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Career
{
    // What the career's screens rest on: the history comes a page at a time as the list reaches its end; head-to-head
    // records already fetched show at once, the server gone or not; the replay list holds only hands with cards, and a
    // listed replay whose file has gone says so.
    [Collection("Engine")]
    public class CareerRulesTests
    {
        [Fact]
        public void TheHistoryLoadsItsNextPagesWhenTheListReachesItsEnd()
        {
            using var game = new GameDriver();
            using var boards = new CareerBoards();
            // Board i starts 41 - i minutes ago, so board 40 is the newest and shows first; its
            // one hand ends with 200 + i chips from 200, a profit of i.
            for (int i = 0; i < 41; i++)
            {
                Board board = GameServer.Boards.Create(boards.Me.Uin);         // a board a minute, the last the newest
                board.Name = "局" + i;
                board.StartTime = GameServer.Boards.Now() - (41 - i) * 60;
                HandRecord hand = new HandRecord();
                hand.Players.Add(new HandRecord.PlayerResult { Uin = boards.Me.Uin, StartChips = 200, EndChips = 200 + i });
                board.Game.Hands.Add(hand);
            }
            CareerTests.OpenCareer(game);
            FriendsTests.Open(game, "CareerPanel/recordBtn", "RecordPanel");
            Assert.True(game.RunUntil(() => CareerTests.Column(game, "RecordPanel/recordGrid", "groupNameText").FirstOrDefault() == "局40", 5f));
            BaseGrid grid = game.Find("RecordPanel/recordGrid").GetComponent<BaseGrid>();
            // Only a first page has come, not all 41 boards, so the rest must be loaded by
            // scrolling.
            Assert.True(grid.source.Length < 41);

            // scrolled to the end, again and again: the rest comes, the oldest last
            RectTransform list = grid.GetComponent<RectTransform>();
            Assert.True(game.RunUntil(() =>
            {
                // Set on every poll, because each new page makes the list taller and the end
                // moves; e.g. a list 3000 high is put at 2000.
                list.localPosition = new Vector3(0, list.sizeDelta.y - 1000, 0);
                return CareerTests.Column(game, "RecordPanel/recordGrid", "groupNameText").LastOrDefault() == "局0";
            }, 5f));
            Assert.Equal(41, grid.source.Length);
            // The two oldest boards, 局1 and 局0, made 1 and 0.
            Assert.Equal(new[] { "+1", "0" }, CareerTests.Column(game, "RecordPanel/recordGrid", "evText").TakeLast(2));
        }

        [Fact]
        public void OpponentsFetchedBeforeShowAtOnceWhenTheServerHasGone()
        {
            using var game = new GameDriver();
            using var boards = new CareerBoards();
            boards.Play("第一局", 0);
            CareerTests.OpenCareer(game);
            CareerTests.OpenOpponents(game);
            Assert.True(game.RunUntil(() => CareerTests.Column(game, "opponetGrid", "nameText").SequenceEqual(new[] { "电脑" }), 5f));
            // Leaving the data panel only after the list has shown means the records have been
            // fetched once before the server goes.
            game.Click("CareerDataPanel/returnBtn");
            Assert.True(game.RunUntil(() => HubTests.CurrentPanel() == "CareerPanel" && game.Find("CareerDataPanel") == null, 3f));

            // From here the opponents can only come from what was fetched above, and the wait is
            // shorter.
            game.StopServer();
            CareerTests.OpenOpponents(game);
            Assert.True(game.RunUntil(() => CareerTests.Column(game, "opponetGrid", "nameText").SequenceEqual(new[] { "电脑" }), 2f));
            Assert.Equal(new[] { "-1" }, CareerTests.Column(game, "opponetGrid", "profitText"));
        }

        [Fact]
        public void AReplayWithoutCardsIsNotListedAndOneWhoseFileHasGoneSaysSo()
        {
            using var replays = new CareerTests.FreshReplays();
            using var game = new GameDriver();
            HubTests.EnterHub(game);
            uint uin = LoginModel.instance.uin;
            // The first entry has no hand cards and must not be listed; the second has cards, but
            // no file named gone.rep is written, so its playback fails.
            TFileInfo saved = new TFileInfo { vecFileInfo = new List<TInfoData> { Replay("watched.rep", new List<int>()), Replay("gone.rep", new List<int> { 48, 49 }) } };
            TKUtils.SaveJceStructToFile(saved, DataPathManager.instance.GetPathWithEnvUin(uin) + "recordFileInfo" + uin + ".rep");
            FriendsTests.OpenTab(game, 3, "CareerPanel");
            FriendsTests.Open(game, "CareerPanel/paipuBtn", "Career/ReplayRecordPanel");
            // Clicking flips the toggle, so it is clicked only when on, leaving it off.
            if (game.Find("ReplayRecordPanel/importantToggle").GetComponent<Toggle>().isOn)
            {
                game.Click("ReplayRecordPanel/importantToggle");
            }

            Assert.True(game.RunUntil(() => CareerTests.Rows(game, "ReplayRecordPanel/baseGrid").Length == 1, 3f));
            Assert.Equal(new[] { "+30" }, CareerTests.Column(game, "ReplayRecordPanel/baseGrid", "winText"));
            game.Click(CareerTests.Rows(game, "ReplayRecordPanel/baseGrid")[0].name + "/playButton");
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "录像数据不存在~", 3f));
            // The replay never started, so the main scene is still loaded.
            Assert.Equal("MainScen_ugui", Application.loadedLevelName);
        }

        /// <summary>
        /// iMoney 30 is what shows as "+30" in the list.
        /// </summary>
        private static TInfoData Replay(string file, List<int> cards)
        {
            return new TInfoData
            {
                sFileName = file, iTime = (int)GameServer.Boards.Now(), iMoney = 30, strMaxFace = "", sRoomInfo = "", vecHandCard = cards,
                lSmallBlind = 1, lBigBlind = 2, vecFaceUrl = new List<string>(),
            };
        }
    }
}
