/*
 * One dispatcher is shared by the whole app. Listeners register per key, where the key's enum type
 * picks the dispatcher id and both are packed into one 64-bit key. FireEvent either dispatches at
 * once or, while locked, queues the event; UnLockEventDispatcher replays the queue in firing
 * order. Each dispatch sorts a copy of the listeners by descending priority and skips any listener
 * that an earlier one removed in the same round.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxlaRio
{
    // 事件分发：按 (分发器, 键) 找监听者，优先级高的先收；加锁期间（换场景）事件排队，解锁时按序发出
    public class EventDispatcherManager
    {
        /// <summary>
        /// Holds one queued FireEvent call until the dispatcher is unlocked.
        /// </summary>
        private class EventData
        {
            public uint dispatcherId;
            public uint key;
            public object param1;
            public object param2;
        }

        private static EventDispatcherManager mInstance;
        private Dictionary<ulong, List<IEventListener>> mListeners = new Dictionary<ulong, List<IEventListener>>();
        private Queue<EventData> mLockedEvents = new Queue<EventData>();
        private bool mIsLock = false;

        public static EventDispatcherManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new EventDispatcherManager();
                }
                return mInstance;
            }
        }

        // 事件键的枚举类型决定分发器：ModelEvent、MSGID、CMDID
        private static uint GetDispatcherId<T>()
        {
            // Any type that is not MSGID or CMDID, ModelEvent included, falls into the MODEL
            // dispatcher.
            if (typeof(T) == typeof(MiniGameClientProto.MSGID))
            {
                return (uint)EventDispatcherId.MSGID;
            }
            if (typeof(T) == typeof(MiniGameHttpProto.CMDID))
            {
                return (uint)EventDispatcherId.CMDID;
            }
            return (uint)EventDispatcherId.MODEL;
        }

        private static ulong MakeKey(uint dispatcherId, uint key)
        {
            return ((ulong)dispatcherId << 32) | key;
        }

        public void AttachListener<T>(IEventListener listener, T key, bool bIsAttach = true)
        {
            // Convert.ToInt64 accepts any enum or integer key; the cast keeps only the low 32
            // bits.
            ulong k = MakeKey(GetDispatcherId<T>(), (uint)Convert.ToInt64(key));
            List<IEventListener> list;
            // A list is created even when detaching, so the key afterwards exists with an empty
            // list.
            if (!mListeners.TryGetValue(k, out list))
            {
                list = new List<IEventListener>();
                mListeners[k] = list;
            }
            if (!bIsAttach)
            {
                list.Remove(listener);
            }
            else if (!list.Contains(listener))
            {
                list.Add(listener);
            }
        }

        public void FireEvent<T>(T key, object param1 = null, object param2 = null)
        {
            EventData data = new EventData();
            data.dispatcherId = GetDispatcherId<T>();
            data.key = (uint)Convert.ToInt64(key);
            data.param1 = param1;
            data.param2 = param2;
            if (mIsLock)
            {
                mLockedEvents.Enqueue(data);
                return;
            }
            Dispatch(data);
        }

        private void Dispatch(EventData data)
        {
            List<IEventListener> list;
            // Events with no listener are dropped, not kept for a listener that attaches later.
            if (!mListeners.TryGetValue(MakeKey(data.dispatcherId, data.key), out list) || list.Count == 0)
            {
                return;
            }
            // OrderByDescending 是稳定排序：同优先级按加入顺序
            List<IEventListener> sorted = list.OrderByDescending(listener => listener.GetListenerPriority(data.key)).ToList();
            // The loop runs over a sorted copy, so listeners can attach or detach during dispatch;
            // newly attached ones wait for the next event.
            foreach (IEventListener listener in sorted)
            {
                // 前面的监听者可能已把后面的移除
                if (list.Contains(listener))
                {
                    listener.OnFireEvent(data.dispatcherId, data.key, data.param1, data.param2);
                }
            }
        }

        public void LockEventDispatcher()
        {
            mIsLock = true;
        }

        public void UnLockEventDispatcher()
        {
            mIsLock = false;
            // mIsLock is rechecked at each step: if a replayed event locks again, for example by
            // changing scene, the rest stay queued until the next unlock.
            while (!mIsLock && mLockedEvents.Count > 0)
            {
                Dispatch(mLockedEvents.Dequeue());
            }
        }

        public bool IsLockEventDispatcher()
        {
            return mIsLock;
        }
    }
}
