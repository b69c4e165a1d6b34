/*
 * Drives the shared event dispatcher directly and through a small model subclass. The first test
 * checks the order in which listeners hear an event, what a lock holds back and what detaching
 * stops. The second checks that a model's pending request fires a time-out event only when no
 * answer arrives. Both tests use the one EventDispatcherManager instance, so each starts by
 * unlocking it and detaches its own listeners before it ends. The second test also shortens
 * BaseModel.TIMEOUT_SECOND and restores it to 10 in its finally block.
 */
using System.Collections.Generic;
using IxlaRio;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
    // The event dispatcher and a model's request time-out, as the models and scenes use them.
    [Collection("Engine")]
    public class EventTests
    {
        /// <summary>
        /// Writes each event it hears into the log its test shares, so one list shows both the
        /// order of delivery and the dispatcher; it reports the same priority for every key.
        /// </summary>
        class Listener : IEventListener
        {
            readonly string name;
            readonly int priority;
            readonly List<string> log;

            public Listener(string name, int priority, List<string> log)
            {
                this.name = name;
                this.priority = priority;
                this.log = log;
            }

            public int GetListenerPriority(uint eventKey) { return priority; }

            public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
            {
                // The dispatcher id is cast to EventDispatcherId so the log shows its name; model
                // events come out as "MODEL", e.g. "high:MODEL:a".
                log.Add(name + ":" + (EventDispatcherId)dispatcherId + ":" + param1);
                return false;
            }
        }

        // Asks for the zone list and waits MSGID_LISTZONE, as ZoneModel does.
        class ZoneAsker : BaseModel
        {
            /// <summary>
            /// Counts the MSGID_LISTZONE answers that reached the handler registered in InitEvent.
            /// </summary>
            public int answers;

            protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
            {
                msgidDic.Add(MSGID.MSGID_LISTZONE, (p1, p2) => answers++);
            }

            protected override void DestroyInstance() { Destory(); }

            /// <summary>
            /// With no answer within BaseModel.TIMEOUT_SECOND, the test expects ModelEvent.ListZone
            /// to fire with EC.TIMEOUT as its first parameter.
            /// </summary>
            public void Ask() { AddTimeout(MSGID.MSGID_LISTZONE, ModelEvent.ListZone, EC.TIMEOUT); }

            public void Close() { DestroyInstance(); }
        }

        [Fact]
        public void EventsGoByPriorityAndWaitWhileLocked()
        {
            var d = EventDispatcherManager.instance;
            d.UnLockEventDispatcher();
            var log = new List<string>();
            var low = new Listener("low", 0, log);
            var high = new Listener("high", 1, log);
            d.AttachListener(low, ModelEvent.OnCopyChatText);
            d.AttachListener(high, ModelEvent.OnCopyChatText);
            d.AttachListener(high, ModelEvent.OnCopyChatText);   // twice: still once

            d.FireEvent(ModelEvent.OnCopyChatText, "a");
            // The same number cast to MSGID goes to another dispatcher, so neither listener hears
            // it and the log stays at two entries.
            d.FireEvent((MSGID)(int)ModelEvent.OnCopyChatText, "same number, other dispatcher");
            // The listener with priority 1 is heard before the one with priority 0, and "high"
            // appears once despite its two attachments.
            Assert.Equal(new[] { "high:MODEL:a", "low:MODEL:a" }, log);

            d.LockEventDispatcher();
            // While the dispatcher is locked, "b" is held rather than delivered, so the log still
            // has two entries.
            d.FireEvent(ModelEvent.OnCopyChatText, "b");
            Assert.True(d.IsLockEventDispatcher());
            Assert.Equal(2, log.Count);
            d.UnLockEventDispatcher();
            // Unlocking delivers the held "b" in the same priority order.
            Assert.Equal(new[] { "high:MODEL:a", "low:MODEL:a", "high:MODEL:b", "low:MODEL:b" }, log);

            // Passing false as the third argument detaches, so after both listeners are removed
            // "c" reaches neither and the log stays at 4.
            d.AttachListener(low, ModelEvent.OnCopyChatText, false);
            d.AttachListener(high, ModelEvent.OnCopyChatText, false);
            d.FireEvent(ModelEvent.OnCopyChatText, "c");
            Assert.Equal(4, log.Count);
        }

        [Fact]
        public void ModelTimeoutFiresOnlyWithoutAnswer()
        {
            var d = EventDispatcherManager.instance;
            d.UnLockEventDispatcher();
            // 0.3 s makes the time-out arrive well inside the 2 s wait below.
            BaseModel.TIMEOUT_SECOND = 0.3f;
            var log = new List<string>();
            var scene = new Listener("scene", 0, log);
            d.AttachListener(scene, ModelEvent.ListZone);
            var model = new ZoneAsker();
            try
            {
                model.Ask();
                Assert.True(EngineHost.RunUntil(() => log.Count > 0, 2f));
                Assert.Equal("scene:MODEL:" + EC.TIMEOUT, log[0]);
                Assert.Equal(0, model.answers);

                log.Clear();
                model.Ask();
                // The answer is fired before the time-out. Running 0.5 s, past the 0.3 s limit,
                // would let a wrongly kept time-out show up in the log.
                d.FireEvent(MSGID.MSGID_LISTZONE, new byte[0]);
                EngineHost.RunFor(0.5f);
                Assert.Equal(1, model.answers);
                Assert.Empty(log);
            }
            finally
            {
                model.Close();
                // Done in finally so that later tests on the shared dispatcher meet neither this
                // listener nor the short time-out.
                d.AttachListener(scene, ModelEvent.ListZone, false);
                BaseModel.TIMEOUT_SECOND = 10f;
            }
        }
    }
}
