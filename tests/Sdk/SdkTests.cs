using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxlaRio;
using MiniGameClientProto;
using Pay;
using TelroNor;
using UnityEngine;
using Xunit;

namespace Tests.Sdk
{
    // J41's diamond buying through the billing stand-in (PayRequester -> AppPay = PayConnector -> Billing -> the
    // TelroNorGamePay observer on GameSystem), and J21's voice message through ApolloVoiceExternal and the voice stand-in.
    [Collection("Engine")]
    public class SdkTests
    {
        // the model events fired while it listens
        private class Heard : IEventListener
        {
            public readonly List<(ModelEvent, object, object)> Events = new List<(ModelEvent, object, object)>();

            public Heard(params ModelEvent[] keys)
            {
                foreach (ModelEvent key in keys)
                {
                    EventDispatcherManager.instance.AttachListener(this, key);
                }
            }

            public int GetListenerPriority(uint eventKey)
            {
                return 0;
            }

            public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
            {
                Events.Add(((ModelEvent)key, param1, param2));
                return false;
            }
        }

        [Fact]
        public void BuyingDiamondsEndsUnpaid()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            var heard = new Heard(ModelEvent.OnMidasPayCallback, ModelEvent.onMidasCommonError);

            ShopModel.instance.RequestPayGame("60", "diamond_60");

            Assert.Equal(new[] { (ModelEvent.OnMidasPayCallback, (object)(-1), (object)"支付失败"), (ModelEvent.onMidasCommonError, -1, "支付失败") },
                heard.Events);
        }

        // J21: at a table, a second of voice recorded goes to the server as a file id, comes back to the table, is
        // downloaded and played: the speaker mark shows at my seat while it plays, and the message is in the history.
        [Fact]
        public void AVoiceMessageIsSentDownloadedAndPlayedBackAtTheTable()
        {
            using var game = new GameDriver();
            var received = new ConcurrentQueue<int>();
            System.Action<int, bool> watch = (id, encrypted) => received.Enqueue(id);
            GameServer.Session.Received += watch;
            try
            {
                Tests.Table.TableTests.EnterNewBoard(game);
                game.Click("sitDownBtns2");
                Assert.True(game.RunUntil(() => received.Contains((int)MSGID.MSGID_GETAPOLLOUSERAUTHKEY)
                    && game.Text("Canvas/players0/playerName") == Tests.Table.TableTests.MyName(), 5f));
                game.RunUntil(() => false, 0.2f);

                ApolloVoiceExternal.Instance.StartRecordInPlay();
                game.RunUntil(() => false, 1.2f);
                ApolloVoiceExternal.Instance.StopRecordInPlay();

                Assert.True(game.RunUntil(() => game.Find("Canvas/players0/voiceSpeaker") != null, 3f));
                Assert.Contains((int)MSGID.MSGID_SENDVOICEMSG, received);
                THistoryMsg voice = ChatModel.instance.mTHistoryMsgList.Last();
                Assert.Equal((LoginModel.instance.uin, 1), (voice.mUin, voice.iVoiceDarution));
                Assert.True(File.Exists(voice.mMsg));
                Assert.True(game.RunUntil(() => game.Find("Canvas/players0/voiceSpeaker") == null, 3f));
            }
            finally
            {
                GameServer.Session.Received -= watch;
            }
        }

        [Fact]
        public void APaidAnswerIsNoErrorAndThePriceTiersBecomeTheDiamondGoods()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            var heard = new Heard(ModelEvent.OnMidasPayCallback, ModelEvent.onMidasCommonError);
            Billing.TestSetPaid(true);
            try
            {
                ShopModel.instance.RequestPayGame("300", "diamond_300");
            }
            finally
            {
                Billing.TestSetPaid(false);
            }
            Assert.Equal(new[] { (ModelEvent.OnMidasPayCallback, (object)0, (object)"支付成功") }, heard.Events);

            PayRequester.GetMpInfo(LoginModel.instance.loginPlatform);
            var diamonds = ShopModel.instance.GetShopDataByCategoryID(1).vecSaleGoodsInfo;
            Assert.Equal(new[] { (60L, 0L, 6L, "diamond_60"), (300L, 30L, 30L, "diamond_300") },
                diamonds.Take(2).Select(g => (g.uItemCount, g.uGameCoin, g.uPayCount, g.sPayName)));
        }
    }
}
