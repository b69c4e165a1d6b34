/*
 * Walks the hub as a player would. Each test boots a fresh game through GameDriver and waits in
 * EnterHub until the zones, the balance and the create button are there. It then clicks widgets by
 * hierarchy path and checks panel names, texts and loaded scenes. Boards owned by another player
 * are opened beforehand through a ProtoClient with OpenBoard, and the server side is checked
 * afterwards through Boards and Profiles. Order matters: a board must exist, and its start time be
 * shifted, before EnterHub, so the first board list already carries it.
 */
using System.Linq;
using System.Reflection;
using GameServer;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Hub
{
    // J9-J13: the hub after the login — tabs and back, the open boards, opening a board, joining one by its password,
    // notices and the dev tools — against the server stand-in.
    [Collection("Engine")]
    public class HubTests
    {
        /// <summary>
        /// GameDriver.Find takes the first match in hierarchy order, so this path always means the
        /// first row; the tests that use it have one open board.
        /// </summary>
        private const string Item = "quickBoardGrid/prefab(Clone)/";    // a row of the open-board list

        // the hub is up: zones, my balance and the board list have come
        internal static void EnterHub(GameDriver game)
        {
            // a new process has no sit-down handler yet: the game's GameSystem makes it (and attaches it) at start
            typeof(SitdownHandle).GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // LoginToMain boots with a new data folder, so each test starts as a new device.
            game.LoginToMain();
            // All four must hold at once within 5 seconds; a balance above 0 is taken as the sign
            // that the balance has arrived.
            Assert.True(game.RunUntil(() => ZoneModel.instance.GetList().Count > 0 && UserModel.instance.GetMyUserData() != null
                && UserModel.instance.GetMyUserData().lBallance > 0 && game.Find("GroupMainPanel/createBtn") != null, 5f));
        }

        internal static string CurrentPanel()
        {
            return MainScene.instance.currShowPanel.name;
        }

        // a board opened by another player (its own link), with the computer player the table seats
        internal static TMsgResponseSitDown OpenBoard(ProtoClient other, string name, short zoneId, int minutes)
        {
            TMsgRequestSitDown req = new TMsgRequestSitDown();
            req.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_CREATE_TABLE;
            req.nZoneID = zoneId;
            req.iGameDurationTime = minutes;
            req.sGameName = name;
            req.bGameOpen = true;
            return other.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, req);
        }

        [Fact]
        public void J9_TabsSwitchPanelsAndBackReturnsToThePanelBefore()
        {
            using var game = new GameDriver();
            EnterHub(game);
            Assert.Null(game.Find("RecordPanel"));                          // the game history waits to be asked for
            // The bottom toggles swap whole panels: the list panel is removed while the dynamic
            // panel is up and comes back after toggles2.
            game.Click("Canvas/bottomPanel/toggles0");
            Assert.True(game.RunUntil(() => CurrentPanel() == "DynamicPanel", 3f));
            Assert.Null(game.Find("Canvas/GroupMainPanel"));
            game.Click("Canvas/bottomPanel/toggles2");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupMainPanel" && game.Find("Canvas/DynamicPanel") == null, 3f));

            game.Click("GroupMainPanel/createBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupBoardPanel", 3f));
            Assert.Null(game.Find("Canvas/GroupMainPanel"));
            // Returning from the create panel rebuilds the list panel and keeps toggle 2 on.
            game.Click("GroupBoardPanel/returnBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupMainPanel" && game.Find("GroupBoardPanel") == null, 3f));
            Assert.NotNull(game.Find("Canvas/GroupMainPanel/createBtn"));
            Assert.True(game.Find("Canvas/bottomPanel/toggles2").GetComponent<Toggle>().isOn);

            // a board beyond my coins (50/100): the shop, back to the create panel, back to the list
            game.Click("GroupMainPanel/createBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupBoardPanel", 3f));
            game.Find("GroupBoardPanel/blindSlider").GetComponent<Slider>().value = 3;
            // One tick lets the slider change reach the panel before start is pressed.
            EngineHost.Tick();
            game.Click("GroupBoardPanel/startButton");
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "您金币不足，请购买金币？", 5f));
            game.Click("InfoPanel/OK");
            // OK on the prompt opens the shop. Its return goes back to the create panel, and only
            // the next return reaches the list.
            Assert.True(game.RunUntil(() => CurrentPanel() == "more/shopPanel", 3f));
            game.Click("more/shopPanel/returnBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupBoardPanel", 3f));
            game.Click("GroupBoardPanel/returnBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupMainPanel" && game.Find("GroupBoardPanel") == null, 3f));

            // Escape on the password panel: back to the list, not the list's own "quit?" prompt
            game.Click("GroupMainPanel/passwordBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupBoardPasswordPanel", 3f));
            EngineHost.PressKey(KeyCode.Escape);
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupMainPanel", 3f));
            Assert.Null(game.Find("InfoPanel"));
        }

        [Fact]
        public void J10_ABoardAnotherPlayerOpenedShowsWithItsCountdownAndJoins()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("hub-other");
            // Opened before the game boots, so the hub's first board list already includes it.
            TMsgResponseSitDown opened = OpenBoard(other, "对手的牌局", 2, 60);
            Assert.Equal(0, opened.nResultID);
            Boards.ByPassword(opened.sTablePassword).StartTime = Boards.Now() - 90;    // the host started 90 s ago
            EnterHub(game);

            Assert.True(game.RunUntil(() => game.Text(Item + "nameText") == "对手的牌局", 5f));
            Assert.Equal("5/10", game.Text(Item + "blindText"));
            Assert.Equal(Boards.ByPassword(opened.sTablePassword).SeatedCount + "/9", game.Text(Item + "peopleNumText"));
            Assert.Equal("密码私局", game.Text(Item + "groupNameText"));
            string remain = game.Text(Item + "remainText");
            // 60 minutes less the 90 s already run leaves 58:30, so the first value shown falls
            // within 00:58:xx.
            Assert.Matches("^00:58:[0-9]{2}$", remain);
            // The text must change within 2 seconds, so the countdown runs on the client.
            Assert.True(game.RunUntil(() => game.Text(Item + "remainText") != remain, 2f));   // it counts down

            // Clicking the row joins as a watcher: the play scene loads and the server lists this
            // player among the board's watchers.
            game.Click(Item + "clickButton");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui", 5f));
            Assert.Contains(LoginModel.instance.uin, Boards.ByPassword(opened.sTablePassword).Watchers);
        }

        [Fact]
        public void J11_TheSlidersSetBlindAndTimeAndStartOpensTheBoardAtTheServer()
        {
            using var game = new GameDriver();
            EnterHub(game);
            game.Click("GroupMainPanel/createBtn");
            Assert.True(game.RunUntil(() => game.Find("GroupBoardPanel/startButton") != null, 3f));
            game.Find("GroupBoardPanel/blindSlider").GetComponent<Slider>().value = 1;    // zone 2: 5/10
            game.Find("GroupBoardPanel/timeSlider").GetComponent<Slider>().value = 2;     // 120 minutes
            EngineHost.Tick();
            Assert.Equal("5/10", game.Text("GroupBoardPanel/blindText"));
            Assert.Equal("1000", game.Text("GroupBoardPanel/buyInText"));
            Assert.Equal("200", game.Text("GroupBoardPanel/costText"));   // 50 a half hour, 4 half hours
            game.Find("GroupBoardPanel/groupFundInput").GetComponent<InputField>().text = "100.5";   // not a whole number: no fund

            game.Click("GroupBoardPanel/startButton");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui", 5f));
            // Single fails if the player owns no board or more than one.
            Board board = Boards.All().Single(b => b.Owner == LoginModel.instance.uin);
            // A board given no name takes the owner's profile name plus a fixed suffix.
            Assert.Equal((2, 5, 120, Profiles.Get(board.Owner).Name + "的牌局", 0), (board.ZoneId, board.SmallBlind, board.Duration, board.Name, board.GroupFund));
            Assert.Equal(10000 - 200, Profiles.Get(board.Owner).Balance);
        }

        [Fact]
        public void J12_AWrongPasswordShowsTheErrorAndTheRightOneJoins()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("hub-other");
            string password = OpenBoard(other, "密码局", 1, 30).sTablePassword;
            // Adds one to every digit mod 10, so "093" becomes "104": same length, no digit in
            // place, never the real password. Assumes the password is all digits, as the number
            // buttons require.
            string wrong = string.Concat(password.Select(c => (char)('0' + (c - '0' + 1) % 10)));
            EnterHub(game);
            game.Click("GroupMainPanel/passwordBtn");
            Assert.True(game.RunUntil(() => CurrentPanel() == "GroupBoardPasswordPanel", 3f));

            // No confirm button is clicked: typing the digits alone brings the server's answer.
            foreach (char c in wrong)
            {
                game.Click("GroupBoardPasswordPanel/numberButtons" + c);
            }
            Assert.True(game.RunUntil(() => game.Texts().Contains("牌局已解散"), 5f));
            game.Click("InfoPanel/OK");
            Assert.Null(game.Find("GroupBoardPasswordPanel/pwdTexts0"));     // the digits are cleared

            foreach (char c in password)
            {
                game.Click("GroupBoardPasswordPanel/numberButtons" + c);
            }
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui", 5f));
            // The right digits join as a watcher, checked on the server side.
            Assert.Contains(LoginModel.instance.uin, Boards.ByPassword(password).Watchers);
        }

        [Fact]
        public void J13_AForcedNoticePopsUpInTheHubUntilConfirmed()
        {
            using var game = new GameDriver();
            // Queued at the server before boot; show type 1 makes it pop up in the hub.
            Lobby.Notices.Add(new MiniGame.TGameMsgInfo { iMsgShowType = 1, sMsgTitle = "游客须知", sMsgContent = "请文明游戏" });
            EnterHub(game);
            Assert.True(game.RunUntil(() => game.Text("BigInfoPanel/Title") == "游客须知", 5f));
            Assert.Equal("请文明游戏", game.Text("BigInfoPanel/Text"));
            game.Click("BigInfoPanel/OK");
            // After OK the popup is gone and the model has nothing more to show, while the
            // disclaimer stays readable.
            Assert.Null(game.Find("BigInfoPanel"));
            Assert.Null(NoticeModel.instance.GetDisplayData());
            Assert.Equal("本游戏仅供娱乐，积分不可兑换。", NoticeModel.instance.GetDisclaimer().msg.sMsgContent);
        }

        [Fact]
        public void J13_TheDevToolsSendTheLogOnceAWhileAndSwitchTheEnvironment()
        {
            using var game = new GameDriver();
            EnterHub(game);
            Assert.Equal("当前环境：正式", game.Text("GroupMainPanel/mEvnText"));
            game.Click("GroupMainPanel/mEvnButton");
            Assert.NotNull(game.Find("mEvnPanel/sendLogBtn"));
            // Clicked twice; only the sending text is checked, not how many logs went out.
            game.Click("mEvnPanel/sendLogBtn");
            game.Click("mEvnPanel/sendLogBtn");
            Assert.Contains(TelroNor.LGame.MAIN_SCENE_SENDING_LOG, game.Texts());

            // Switching the environment reloads the login scene, and the DEV setting outlasts the
            // reload.
            game.Click("mEvnPanel/devEvnBtn");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "LoginScene_ugui", 5f));
            Assert.Equal(IxlaRio.EnvmentManager.ENV_TYPE.DEV_ENV, IxlaRio.EnvmentManager.instance.EnvType);
        }
    }
}
