/*
 * Plays the refusal paths of the signature, friend search, shop, settings and gift screens by
 * driving the client with GameDriver. Several tests change GameServer's Profiles or Gifts records
 * behind the client's back, so that a request the screen allows then fails. Each test logs in
 * fresh and walks the screens with FriendsTests' OpenTab, Open, Type, Tap and Shows. It then
 * checks both the InfoPanel text shown and that the stored values did not move.
 */
using System.Collections.Concurrent;
using FriendGiftProto;
using MiniGameClientProto;
using TelroNor;
using Xunit;
using static Tests.Friends.FriendsTests;

namespace Tests.Friends
{
    // The rules and refusals the friends, profile, settings and shop jobs rest on.
    [Collection("Engine")]
    public class FriendsRulesTests
    {
        [Fact]
        public void AnEmptySignatureIsRefusedBeforeSendingAndAnUnchangedOneByTheServer()
        {
            using var game = new GameDriver();
            var received = new ConcurrentQueue<int>();
            System.Action<int, bool> watch = (id, encrypted) => received.Enqueue(id);
            // Collects the id of every message the session reports as received, so the test can
            // check that a refused signature never produced a request.
            GameServer.Session.Received += watch;
            try
            {
                game.LoginToMain();
                OpenTab(game, 4, "more/morePanel");
                Open(game, "personalBtn", "more/personalInfoPanel");
                Open(game, "more/personalInfoPanel/signText", "more/signPanel");
                Type(game, "more/signPanel/inputText", "");
                Assert.Equal("请输入个性签名！", game.Text("InfoPanel/Text"));
                game.Click("InfoPanel/OK");
                // A condition that is never true makes RunUntil wait the full 0.3 s, giving a
                // wrongly sent request time to arrive.
                game.RunUntil(() => false, 0.3f);
                Assert.DoesNotContain((int)MSGID.MSGID_USERPROFILE_MODIFY, received);

                // The first change succeeds. Sending the same text a second time is answered with
                // the failure message, so an unchanged signature is refused after it has been
                // sent.
                Type(game, "more/signPanel/inputText", "一样的签名");
                Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "修改个性签名成功！"), 5f));
                game.Click("InfoPanel/OK");
                Open(game, "more/personalInfoPanel/signText", "more/signPanel");
                Type(game, "more/signPanel/inputText", "一样的签名");
                Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "修改个性签名失败，请稍后再试！"), 5f));
            }
            finally
            {
                // Unsubscribed in finally so that later tests do not feed this queue.
                GameServer.Session.Received -= watch;
            }
        }

        [Fact]
        public void AnUnknownNumberFindsNothingAndAskingOneselfAsAFriendShowsTheRefusal()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 1, "ContactsPanel");
            Open(game, "findFriendButton", "FindFriendPanel");
            Assert.Null(game.Find("FindFriendPanel/noFindResultText"));
            // A number that matches no player shows the "no result" text, which was absent before
            // the search.
            Type(game, "FindFriendPanel/textInput", "99999");
            Assert.True(game.RunUntil(() => Shows(game, "FindFriendPanel/noFindResultText", "没有找到相关结果"), 5f));
            // Searching for one's own uin does find a row, but tapping it to add oneself as a
            // friend is refused with the not-found message.
            Type(game, "FindFriendPanel/textInput", LoginModel.instance.uin.ToString());
            Tap(game, "resultList/prefab(Clone)/clickButton");
            Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "查找失败：查无此人"), 5f));
        }

        [Fact]
        public void CoinsTheDiamondsDoNotCoverAreRefused()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 4, "more/morePanel");
            Open(game, "moreGameBtn", "more/shopPanel");
            // Waits until the screen shows 100 diamonds; the server record then drops to 5 while
            // the screen still offers the coins.
            Assert.True(game.RunUntil(() => Shows(game, "diamondText", "100"), 5f));
            GameServer.Profiles.Get(LoginModel.instance.uin).Diamonds = 5;    // spent elsewhere meanwhile
            Tap(game, "coinView/listParent/diamonItemPrefab(Clone)/mName");
            game.Click("InfoPanel/OK");
            Assert.True(game.RunUntil(() => Shows(game, "InfoPanel/Text", "您的钻石不足，请先购买钻石"), 5f));
            // Neither side of the trade moved: diamonds stay at 5 and the coin balance at 10000.
            Assert.Equal(5, GameServer.Profiles.Get(LoginModel.instance.uin).Diamonds);
            Assert.Equal(10000, GameServer.Profiles.Get(LoginModel.instance.uin).Balance);
        }

        [Fact]
        public void AboutHelpAndDisclaimerEachShowTheirText()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            OpenTab(game, 4, "more/morePanel");
            Open(game, "settingBtn", "more/settingPanel");
            Open(game, "aboutBtn", "more/aboutPanel");
            Assert.Equal(TelroNor.LGame.ABOUT_SCENE_TEXT3, game.Text("more/aboutPanel/text"));
            Open(game, "more/aboutPanel/returnBtn", "more/settingPanel");
            Open(game, "helpBtn", "more/HelpPanel");
            Assert.Equal(TelroNor.LGame.HELP_SCENE_TEXT_Android, game.Text("more/HelpPanel/text"));
            Open(game, "more/HelpPanel/returnBtn", "more/settingPanel");
            Open(game, "DiscBtn", "more/DiscPanel");
            // The notice model's disclaimer is used when it has one, otherwise the built-in text.
            string disclaimer = NoticeModel.instance.GetDisclaimer() != null ? NoticeModel.instance.GetDisclaimer().msg.sMsgContent : TelroNor.LGame.DISCLAIMER_TEXT;
            Assert.Equal(disclaimer, game.Text("more/DiscPanel/text"));
            Open(game, "more/DiscPanel/returnBtn", "more/settingPanel");
            Open(game, "more/settingPanel/returnBtn", "more/morePanel");
        }

        [Fact]
        public void AGiftThatIsNoLongerThereLeavesTheCountAsItWas()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("friends-gone");
            game.LoginToMain();
            uint me = LoginModel.instance.uin;
            game.RunUntil(() => false, 0.5f);    // the hub's first friend list has come: the friendship is newer
            GameServer.Friends.Ask(other.Uin, me);
            GameServer.Friends.Agree(me, other.Uin);
            TSendGiftToFriendReq send = new TSendGiftToFriendReq { stGiftReceiverUid = new TUid { lUin = me }, iGiftID = 1 };
            Assert.Equal(0, other.Request<TSendGiftToFriendRsp>(MSGID.MSGID_FRIENDGIFT_SEND_GIFT_TO_FRIEND, send).iResult);
            OpenTab(game, 1, "ContactsPanel");
            Open(game, "friendListView/myGift", "GiftViewPanel");
            Assert.True(game.RunUntil(() => game.Find("recordGrid/prefab(Clone)/recvButton") != null, 5f));
            // The waiting gift is collected on the server before the tap, so the tap's collect
            // request finds nothing to take.
            GameServer.Gifts.Take(me, other.Uin, GameServer.Gifts.Waiting(me)[0].Id);    // collected elsewhere meanwhile
            long before = UserModel.instance.GetMyUserData().lBallance;
            Tap(game, "recordGrid/prefab(Clone)/recvButton");
            game.RunUntil(() => false, 1f);
            // The red count still shows "1" and the balance is unchanged, so a failed collect
            // changes nothing on screen.
            Assert.Equal("1", game.Text("Canvas/bottomPanel/mRedIcon/mText"));
            Assert.Equal(before, UserModel.instance.GetMyUserData().lBallance);
        }
    }
}
