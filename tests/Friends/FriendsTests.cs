/*
 * Walks the hub's friends, gift, profile, settings, shop and log-out screens as a player would. A
 * ProtoClient acts as the second player and sends raw protocol requests, and the tests check both
 * the screens and the server's records. The static helpers at the top are shared with the career
 * and rules tests. OpenTab and Open click, then wait for MainScene's current panel to carry the
 * expected name. Type sets a field and fires its end-edit, Tap waits for its target to exist
 * before clicking, and Shows compares one text. Each test logs in with a new GameDriver and
 * disposes it, and any ProtoClient, at its end.
 */
using System.Linq;
using FriendGiftProto;
using FriendsTopProto;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Friends
{
    // J37-J41, J8: friends, gifts, the profile card, settings, the shop and logging out, as a player of the hub does
    // them, against the server stand-in; the other player is a plain protocol client.
    [Collection("Engine")]
    public class FriendsTests
    {
        /// <summary>
        /// A path prefix; appending a child name such as "nameText" or "giftButton" reaches that
        /// part of a friend's row.
        /// </summary>
        internal const string Row = "contactItemPrefab(Clone)/";    // a friend's row in the contacts tab

        /// <summary>
        /// The toggle index picks the bottom tab: 1 leads to the contacts panel, 3 to the career
        /// panel and 4 to the more panel. The assertion fails the test if the panel is not current
        /// within 3 s.
        /// </summary>
        internal static void OpenTab(GameDriver game, int index, string panel)
        {
            game.Click("Canvas/bottomPanel/toggles" + index);
            Assert.True(game.RunUntil(() => MainScene.instance.currShowPanel.name == panel, 3f));
        }

        internal static void Open(GameDriver game, string button, string panel)
        {
            game.Click(button);
            Assert.True(game.RunUntil(() => MainScene.instance.currShowPanel.name == panel, 3f));
        }

        // typing into a field ends with its end-edit, as the player's "type" does
        internal static void Type(GameDriver game, string path, string text)
        {
            InputField input = game.Find(path).GetComponent<InputField>();
            input.text = text;
            // Assigning text does not raise onEndEdit, and the screens act on end-edit, so it is
            // raised by hand with the same text.
            input.onEndEdit.Invoke(text);
        }

        // a tap on what has just come up: a frame for it to start first
        internal static void Tap(GameDriver game, string path)
        {
            // On failure the message lists the path, the current panel and every visible text,
            // showing where the flow stopped.
            Assert.True(game.RunUntil(() => game.Find(path) != null, 5f), path + " | " + MainScene.instance.currShowPanel.name + " | " + string.Join("|", game.Texts()));
            EngineHost.Tick();
            game.Click(path);
        }

        internal static bool Shows(GameDriver game, string path, string text)
        {
            return game.Text(path) == text;
        }

        [Fact]
        public void J37_AFriendRequestAcceptedPutsEachInTheOthersList()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("friends-j37");
            game.LoginToMain();
            uint me = LoginModel.instance.uin;
            TMsgRequestAddrBookAddFriendToList ask = new TMsgRequestAddrBookAddFriendToList { lUin = me };
            // The other player asks to add me through the protocol; nResult 0 means the server
            // took the request.
            Assert.Equal(0, other.Request<TMsgResponseAddrBookAddFriendToList>(MSGID.MSGID_FRIENDSTOP_ADDFRIENDTOLIST, ask).nResult);

            OpenTab(game, 1, "ContactsPanel");
            Open(game, "friendListView/newFriend", "NewFriendPanel");
            const string item = "newFriendGrid/prefab(Clone)/";
            Assert.True(game.RunUntil(() => Shows(game, item + "nameText", "玩家" + other.Uin), 5f));
            Tap(game, item + "acceptButton");
            // Once the request is accepted, its accept button disappears from the row.
            Assert.True(game.RunUntil(() => game.Find(item + "acceptButton") == null, 3f));
            Open(game, "NewFriendPanel/returnBtn", "ContactsPanel");

            Assert.True(game.RunUntil(() => Shows(game, Row + "nameText", "玩家" + other.Uin), 5f));
            Assert.Equal("在线", game.Text(Row + "stateText"));
            // The contacts group title counts one online friend.
            Assert.Contains("在线好友（1）", game.Texts());
            // The other player's own list, fetched with a count of up to 200, holds only my uin,
            // so the friendship exists on both sides.
            TGetRichFriendListResp theirs = other.Request<TGetRichFriendListResp>(MSGID.MSGID_FRIENDSTOP_GET_RICH_FRIENDLIST, new TGetRichFriendListReq { iCount = 200 });
            Assert.Equal(new[] { (long)me }, theirs.vecFriendList.Select(f => f.stProfile.lUin));
        }

        [Fact]
        public void J38_GiftsGoBothWaysAndACollectedOneRaisesTheBalance()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("friends-j38");
            game.LoginToMain();
            uint me = LoginModel.instance.uin;
            game.RunUntil(() => false, 0.5f);    // the hub's first friend list has come: the friendship is newer
            GameServer.Friends.Ask(other.Uin, me);
            GameServer.Friends.Agree(me, other.Uin);
            OpenTab(game, 1, "ContactsPanel");

            // my gift to the other: the row's gift button
            Tap(game, Row + "giftButton");
            Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "赠送成功！"), 5f));
            TGetReceivedGiftListRsp theirs = other.Request<TGetReceivedGiftListRsp>(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_LIST, new TGetReceivedGiftListReq());
            Assert.Equal(new[] { (long)me }, theirs.vecSendInfo.Select(s => s.stSenderProfile.lUin));
            // After my gift is sent, the row no longer offers a gift button.
            Assert.True(game.RunUntil(() => game.Find(Row + "giftButton") == null, 3f));

            // the other's gift to me: the red point, my gift list, collecting
            TSendGiftToFriendReq send = new TSendGiftToFriendReq { stGiftReceiverUid = new TUid { lUin = me }, iGiftID = 1 };
            Assert.Equal(0, other.Request<TSendGiftToFriendRsp>(MSGID.MSGID_FRIENDGIFT_SEND_GIFT_TO_FRIEND, send).iResult);
            // The other player's gift shows as a red count of 1 on the bottom bar without any
            // action on my part.
            Assert.True(game.RunUntil(() => Shows(game, "Canvas/bottomPanel/mRedIcon/mText", "1"), 3f));
            // The balance is read before collecting so that the rise can be checked exactly; the
            // row's text announces 1000 coins.
            long before = UserModel.instance.GetMyUserData().lBallance;
            Open(game, "friendListView/myGift", "GiftViewPanel");
            const string item = "recordGrid/prefab(Clone)/";
            Assert.True(game.RunUntil(() => Shows(game, item + "name", "玩家" + other.Uin), 5f));
            Assert.Equal("送您1000金币", game.Text(item + "desc"));
            Tap(game, item + "recvButton");
            // Collecting removes the row and raises the balance by exactly 1000.
            Assert.True(game.RunUntil(() => game.Find(item + "name") == null && UserModel.instance.GetMyUserData().lBallance == before + 1000, 5f));
            // With no gift left waiting, the red count is removed entirely rather than showing 0.
            Assert.Null(game.Find("Canvas/bottomPanel/mRedIcon"));
        }

        [Fact]
        public void J39_TheSignatureEditShowsOnTheProfileCard()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 4, "more/morePanel");
            Assert.True(game.RunUntil(() => Shows(game, "more/morePanel/myName", "玩家" + LoginModel.instance.uin), 5f));
            // Before any edit, the more panel shows the default no-signature text.
            Assert.Equal(TelroNor.LGame.MORE_SCENE_TEXT_NO_SIGNATURE, game.Text("more/morePanel/mySign"));

            Open(game, "personalBtn", "more/personalInfoPanel");
            Open(game, "more/personalInfoPanel/signText", "more/signPanel");
            Type(game, "more/signPanel/inputText", "今天手气不错");
            Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "修改个性签名成功！"), 5f));
            game.Click("InfoPanel/OK");
            // After OK, the flow returns to the personal info panel, which already shows the new
            // signature; the more panel shows it too.
            Assert.True(game.RunUntil(() => MainScene.instance.currShowPanel.name == "more/personalInfoPanel"
                && Shows(game, "more/personalInfoPanel/signText", "今天手气不错"), 3f));
            Open(game, "more/personalInfoPanel/returnBtn", "more/morePanel");
            Assert.True(game.RunUntil(() => Shows(game, "more/morePanel/mySign", "今天手气不错"), 3f));
        }

        [Fact]
        public void J40_SoundAndCardStyleStayAfterARestart()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 4, "more/morePanel");
            Open(game, "settingBtn", "more/settingPanel");
            Assert.NotNull(game.Find("voiceBtn/openBtn"));
            Assert.True(game.Find("pokerStyleToggles0").GetComponent<Toggle>().isOn);
            game.Click("voiceBtn");
            // Sound is turned off and the second card style is chosen; the next lines confirm both
            // before the restart.
            game.Click("pokerStyleToggles1");
            Assert.NotNull(game.Find("voiceBtn/closeBtn"));
            Assert.False(game.Find("pokerStyleToggles0").GetComponent<Toggle>().isOn);

            // The game is restarted, and the test expects it to reach the main scene by itself,
            // without a new login.
            game.Boot(false);
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui" && MainScene.instance != null, 10f));
            game.RunUntil(() => false, 0.2f);
            OpenTab(game, 4, "more/morePanel");
            Open(game, "settingBtn", "more/settingPanel");
            Assert.NotNull(game.Find("voiceBtn/closeBtn"));
            Assert.Null(game.Find("voiceBtn/openBtn"));
            Assert.True(game.Find("pokerStyleToggles1").GetComponent<Toggle>().isOn);
            // Both choices survive the restart. The second toggle corresponds to style number 2 in
            // PokerCardFactory.
            Assert.Equal(2, PokerCardFactory.instance.currPokerStyle);
        }

        [Fact]
        public void J41_TheShopShowsTiersAndGoodsSellsCoinsAndDiamondsStayUnpaid()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 4, "more/morePanel");
            Open(game, "moreGameBtn", "more/shopPanel");
            string diamonds = "diamonView/listParent/diamonItemPrefab(Clone)/", coins = "coinView/listParent/diamonItemPrefab(Clone)/";
            // Waits until both goods lists have rows and the diamond count of 100 has arrived.
            Assert.True(game.RunUntil(() => game.Find(diamonds + "mName") != null && game.Find(coins + "mName") != null && Shows(game, "diamondText", "100"), 5f));
            Assert.Equal(6, game.Find("diamonView/listParent").transform.childCount);
            Assert.Equal("¥ 6", game.Text(diamonds + "mPrice"));
            Assert.Contains(">10000金币<", game.Text(coins + "mName"));
            // The coin count is shown in units of ten thousand, so 10000 coins appear as "1万".
            Assert.Equal("1万", game.Text("coinText"));

            Tap(game, coins + "mName");
            Assert.Equal("您确定以 10 钻石购买 1万金币？", game.Text("InfoPanel/Text"));
            game.Click("InfoPanel/OK");
            // The coin purchase costs 10 diamonds and adds 10000 coins: 100 − 10 = 90 diamonds and
            // 1万 + 1万 = 2万 coins.
            Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "购买成功") && Shows(game, "diamondText", "90") && Shows(game, "coinText", "2万"), 5f));
            game.Click("InfoPanel/OK");

            Tap(game, diamonds + "mName");
            Assert.Equal("您确定以 ￥6 购买 60 钻石？", game.Text("InfoPanel/Text"));
            game.Click("InfoPanel/OK");
            // Paying money for 60 diamonds fails, and after a further 0.5 s the count is still 90
            // both on screen and in the server's profile.
            Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "支付失败"), 5f));
            game.RunUntil(() => false, 0.5f);
            Assert.Equal("90", game.Text("diamondText"));
            Assert.Equal(90, GameServer.Profiles.Get(LoginModel.instance.uin).Diamonds);
        }

        [Fact]
        public void J8_LogOutGoesBackToLoginAndTheNextStartStaysThere()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 4, "more/morePanel");
            Open(game, "settingBtn", "more/settingPanel");
            game.Click("loginOutBtn");
            // Logging out loads the login scene with its WeChat login button.
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "LoginScene_ugui" && game.Find("wxLoginBtn") != null, 5f));

            game.Boot(false);
            // After a restart the game stays in the login scene for the whole 3 s, so RunUntil
            // returns false.
            Assert.False(game.RunUntil(() => Application.loadedLevelName != "LoginScene_ugui", 3f));
            Assert.NotNull(game.Find("wxLoginBtn"));
        }
    }
}
