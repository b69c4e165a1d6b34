using System.Linq;
using GameServer;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Tests.Career;
using Tests.Hub;
using Tests.Table;

namespace Tests.TableMore
{
    // The rules J20-J25 rest on: who gets a line or a magic face, the shop's refusals, the recent faces, and the replay's
    // controls (pause, jump to a street, start again) with the amount won shown at its end.
    [Collection("Engine")]
    public class TableMoreRulesTests
    {
        private const string Me = "players0/";

        /// <summary>
        /// Three clients take part: mine seated at a new board, a mate seated at the same board,
        /// and a stranger who first has no table and then opens a board of his own.
        /// </summary>
        [Fact]
        public void LinesAndMagicFacesGoOnlyToTheOthersAtTheSameTable()
        {
            using var game = new GameDriver();
            TableMoreTests.SitDown(game);
            using var mate = TableMoreTests.SeatOther(game, "rules-mate");
            using var stranger = new ProtoClient("rules-stranger");
            Assert.Equal(1, TableMoreTests.Say(stranger, "有人吗").nResultID);                // at no table

            // another table's player: my line does not reach him, his magic face cannot reach me
            Assert.Equal(0, HubTests.OpenBoard(stranger, "别的牌局", 1, 30).nResultID);
            // The mate's line is looked for over his own seat view, which SeatView finds by the
            // name shown there.
            TableMoreTests.Say(mate, "一");
            Assert.True(game.RunUntil(() => game.Text(TableMoreTests.SeatView(game, mate.Uin) + "mChatDisplayPanel/mChatMsg") == "一", 2f));
            TableMoreTests.Say(stranger, "二");
            // No table-message push reached the stranger, so lines from my board stay at my board.
            Assert.Empty(stranger.Pushes.Where(id => id == MSGID.MSGID_PUSH_TABLEMSG));
            Assert.Equal(1, Interact(stranger, LoginModel.instance.uin, 0).iResult);

            // a magic face (0: the bomb) thrown at me from the next seat: its parts fly to my seat
            Assert.Equal(0, Interact(mate, LoginModel.instance.uin, 0).iResult);
            // Canvas/seat0 is my seat, so the bomb's fly and enlarge parts both land there; each
            // part is polled until it appears.
            Assert.True(game.RunUntil(() => game.Find("Canvas/seat0/boom_fly(Clone)") != null && game.Find("Canvas/seat0/boom_enlarge(Clone)") != null, 2f));
            Assert.True(game.RunUntil(() => game.Find("Canvas/seat0/boom_animal(Clone)") != null, 3f));   // then the animal
        }

        /// <summary>
        /// Builds an interact request from the sender's uin to the target uin with the given face
        /// id, casting both uins to int. It sends the request on the sender's own link and returns
        /// the typed response, whose iResult is 0 when the face is thrown and 1 when it is refused.
        /// </summary>
        private static TMsgResponseInteract Interact(ProtoClient who, uint dst, int id)
        {
            TMsgRequestInteract req = new TMsgRequestInteract();
            req.iSrcUin = (int)who.Uin;
            req.iDstUin = (int)dst;
            req.iInteractID = id;
            return who.Request<TMsgResponseInteract>(MSGID.MSGID_INTERACT_MSG, req);
        }

        /// <summary>
        /// Runs while only watching, with no seat taken. Six picks with "ku" twice give five
        /// distinct faces. Traced newest first this is ku, han, yun, ye, se, so the repeated face
        /// moves to the front instead of being listed again. Entries carry a leading slash.
        /// </summary>
        [Fact]
        public void RecentFacesKeepTheLastFiveNewestFirst()
        {
            using var game = new GameDriver();
            TableTests.EnterNewBoard(game);
            foreach (string face in new[] { "se", "ku", "ye", "yun", "han", "ku" })
            {
                game.Click("faceButton");
                Assert.True(game.RunUntil(() => game.Find("faceContainerGrid/" + face) != null, 2f));
                game.Click("faceContainerGrid/" + face);
                // Each pick waits for the face panel to close, so the next click on faceButton
                // opens a fresh panel.
                Assert.True(game.RunUntil(() => game.Find("FacePanel2(Clone)") == null, 2f));
            }
            Assert.Equal(new[] { "/ku", "/han", "/yun", "/ye", "/se" }, ChatModel.instance.m_lastUseFace);
        }

        [Fact]
        public void TheShopRefusesChipsAboveFiveBuyInsAndCoinsBeyondMyDiamonds()
        {
            using var game = new GameDriver();
            TableMoreTests.SitDown(game);
            // two buy-ins more, twice: five in all (1000); one more is refused
            foreach (string chips in new[] { "600", "1000" })
            {
                BuyChips(game, 1);
                // Chips step 1 adds 400 each time: 200 becomes 600, then 1000. Waiting for the
                // shop to close lets the next BuyChips open it again.
                Assert.True(game.RunUntil(() => game.Text(Me + "totalMoney") == chips && game.Find("ShopPanel(Clone)") == null, 3f));
            }
            // Step 0 is a single 200 buy-in, which would make 1200, a sixth buy-in, so the
            // purchase is refused and the total stays at 1000.
            BuyChips(game, 0);
            Assert.True(game.RunUntil(() => game.Text("ExchangePromptPanel(Clone)/resultText") == "购买失败", 3f));
            Assert.Equal("您的<color=#fa4646>筹码</color>太多了", game.Text("ExchangePromptPanel(Clone)/text1"));
            Assert.Equal("1000", game.Text(Me + "totalMoney"));
            // The failure prompt closes by itself; the shop is reopened only after it has gone.
            Assert.True(game.RunUntil(() => game.Find("ExchangePromptPanel(Clone)") == null, 4f));

            // 130000 coins cost my 100 diamonds; the second time there are none left: off to the diamonds' tab
            game.Click("shopBtn");
            game.Click("ShopPanel(Clone)/toggles1");
            // Three coin rows are loaded; index 2 is the row priced at 100 diamonds.
            Assert.True(game.RunUntil(() => CareerTests.Rows(game, "mCoinPanel").Length == 3, 3f));
            string[] answers = { "购买成功", "您的钻石不足，是否马上购买钻石？" };
            foreach (string answer in answers)
            {
                CareerTests.Rows(game, "mCoinPanel")[2].GetComponent<Button>().OnPointerClick(new PointerEventData(EventSystem.current));
                // Each pass first shows the 100-diamond confirmation. The first pass is then
                // answered with success and the second with too few diamonds.
                Assert.StartsWith("您确定以<color=#ec9600> 100 </color>钻石", game.Text("InfoPanel/Text"));
                game.Click("InfoPanel/OK");
                Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == answer, 3f));
                game.Click("InfoPanel/OK");
            }
            Assert.Equal(0, Profiles.Get(LoginModel.instance.uin).Diamonds);
            // After the refusal the shop has switched to the diamonds' tab, and only that tab's
            // panel exists.
            Assert.True(game.Find("ShopPanel(Clone)/toggles0").GetComponent<Toggle>().isOn);
            Assert.NotNull(game.Find("ShopPanel(Clone)/togglePanels0"));
            Assert.Null(game.Find("ShopPanel(Clone)/togglePanels1"));
        }

        /// <summary>
        /// Opens the shop on the chips tab (toggles2), sets the slider straight to STEP and presses
        /// exchange. It doesn't wait for the answer; callers poll for it.
        /// </summary>
        private static void BuyChips(GameDriver game, int step)
        {
            game.Click("shopBtn");
            game.Click("ShopPanel(Clone)/toggles2");
            Assert.True(game.RunUntil(() => game.Find("ShopPanel(Clone)/togglePanels2/slider") != null, 2f));
            game.Find("ShopPanel(Clone)/togglePanels2/slider").GetComponent<Slider>().value = step;
            game.Click("ShopPanel(Clone)/togglePanels2/mChangeChipBtn");
        }

        [Fact]
        public void TheReplayPausesJumpsToTheFlopStartsAgainAndEndsWithTheAmountWon()
        {
            // FastTable makes the computer act within 50 ms while the hand is recorded.
            using var fast = new TableTests.FastTable();
            using var game = new GameDriver();
            HandRecord hand = TableMoreTests.RecordAndPlayBack(game);
            string winner = TableMoreTests.WinnerView(game, hand);
            game.Click("playReplay/pauseButton");
            Assert.NotNull(game.Find("playReplay/playButton"));
            // The condition never holds, so this simply runs the paused replay for 1.5 s to show
            // that no public card is dealt in that time.
            game.RunUntil(() => false, 1.5f);
            Assert.Empty(TableMoreTests.Faces(game, "Canvas/publicCardsView"));          // held before the flop

            // Jumping to the flop deals the first three public cards of the recorded hand, in
            // order; start-again then clears the board.
            game.Click("playReplay/flopButton");
            Assert.True(game.RunUntil(() => TableMoreTests.Faces(game, "Canvas/publicCardsView").Length == 3, 2f));
            Assert.Equal(hand.PublicCards.Take(3).Select(TableTests.Face), TableMoreTests.Faces(game, "Canvas/publicCardsView"));
            game.Click("playReplay/startReplayButton");
            Assert.True(game.RunUntil(() => TableMoreTests.Faces(game, "Canvas/publicCardsView").Length == 0, 2f));

            // from the turn on to the end: what the winner won over the whole hand
            game.Click("playReplay/turnButton");
            // Four cards are the flop plus the turn. Playing on from there still ends with the
            // winner's Change over the whole hand, prefixed with "+".
            Assert.True(game.RunUntil(() => TableMoreTests.Faces(game, "Canvas/publicCardsView").Length == 4, 2f));
            game.Click("playReplay/playButton");
            Assert.True(game.RunUntil(() => game.Find("winTextPrefab(Clone)") != null, 10f));
            Assert.Equal("+" + hand.Players.First(p => p.Uin == hand.Winners[0]).Change, game.Text("winTextPrefab(Clone)"));
        }
    }
}
