/*
 * Buys diamonds through ShopModel after a full login and records the model events the purchase
 * fires. Heard attaches to the event dispatcher for the given events when it is built, and appends
 * every event it hears with its two parameters. Billing.TestSetPaid switches the billing answer
 * between unpaid and paid and is reset in finally. The second test also checks that the price
 * tiers from PayRequester.GetMpInfo become the goods of shop category 1.
 */
using System.Collections.Generic;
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
    // TelroNorGamePay observer on GameSystem). J21's voice message is in TableMore (from the table's microphone).
    [Collection("Engine")]
    public class SdkTests
    {
        // the model events fired while it listens
        private class Heard : IEventListener
        {
            /// <summary>
            /// Events in the order they fired, each with both parameters.
            /// </summary>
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
                // Every event gets the same priority, 0.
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

            // The assertion follows with no RunUntil, so the events must fire within
            // RequestPayGame itself.
            ShopModel.instance.RequestPayGame("60", "diamond_60");

            // Unpaid: both events carry -1 and the same failure text.
            Assert.Equal(new[] { (ModelEvent.OnMidasPayCallback, (object)(-1), (object)"支付失败"), (ModelEvent.onMidasCommonError, -1, "支付失败") },
                heard.Events);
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
            // Paid: only the callback fires, with 0 and no common error.
            Assert.Equal(new[] { (ModelEvent.OnMidasPayCallback, (object)0, (object)"支付成功") }, heard.Events);

            PayRequester.GetMpInfo(LoginModel.instance.loginPlatform);
            var diamonds = ShopModel.instance.GetShopDataByCategoryID(1).vecSaleGoodsInfo;
            // Each goods item as (item count, game coin, pay count, pay name). The pay counts 6
            // and 30 are a tenth of the item counts 60 and 300, and only the 300 tier carries game
            // coin, 30.
            Assert.Equal(new[] { (60L, 0L, 6L, "diamond_60"), (300L, 30L, 30L, "diamond_300") },
                diamonds.Take(2).Select(g => (g.uItemCount, g.uGameCoin, g.uPayCount, g.sPayName)));
        }
    }
}
