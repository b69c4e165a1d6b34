/*
 * Base for models that exchange Jce messages. The constructor asks the subclass for MSGID and
 * CMDID handlers and registers itself for each key. SendMsg sends through the game connection and
 * stores a QCoroutiner under a 64-bit key built from the dispatcher id and the message id. When a
 * reply event arrives, OnFireEvent cancels any pending timeout, runs the handler and marks that
 * handle done. If the AddTimeout timer expires first, the handle is marked done and a ModelEvent
 * is fired instead. Destory undoes the registrations and the timers.
 */
using System.Collections.Generic;
using MiniGameClientProto;
using MiniGameHttpProto;
using Wup.Jce;

namespace IxlaRio
{
    // 数据模型基类：构造时登记 MSGID/CMDID 回包处理，发包、等待句柄与超时
    public abstract class BaseModel : IEventListener
    {
        public delegate void EventHandler(object param1, object param2);

        // 请求超时（秒）
        public static float TIMEOUT_SECOND = 10f;

        private Dictionary<MSGID, EventHandler> mMsgidDic = new Dictionary<MSGID, EventHandler>();
        private Dictionary<CMDID, EventHandler> mCmdidDic = new Dictionary<CMDID, EventHandler>();
        /// <summary>
        /// Holds one wait handle per (dispatcher, id) key; a later send with the same id replaces
        /// the stored handle, so only the newest one is marked done by a reply or a timeout.
        /// </summary>
        private Dictionary<ulong, QCoroutiner> mQCoroutiners = new Dictionary<ulong, QCoroutiner>();
        private Dictionary<ulong, long> mTimeouts = new Dictionary<ulong, long>();

        protected BaseModel()
        {
            // InitEvent runs before the subclass constructor body, so handlers must not rely on
            // state set there; only keys added to the two dictionaries here get registered.
            InitEvent(mMsgidDic, mCmdidDic);
            foreach (MSGID msgid in mMsgidDic.Keys)
            {
                EventDispatcherManager.instance.AttachListener<MSGID>(this, msgid, true);
            }
            foreach (CMDID cmdid in mCmdidDic.Keys)
            {
                EventDispatcherManager.instance.AttachListener<CMDID>(this, cmdid, true);
            }
        }

        protected virtual void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<CMDID, EventHandler> cmdidDic)
        {
        }

        protected abstract void DestroyInstance();

        // 取消监听、清掉超时
        protected void Destory()
        {
            foreach (MSGID msgid in mMsgidDic.Keys)
            {
                EventDispatcherManager.instance.AttachListener<MSGID>(this, msgid, false);
            }
            foreach (CMDID cmdid in mCmdidDic.Keys)
            {
                EventDispatcherManager.instance.AttachListener<CMDID>(this, cmdid, false);
            }
            foreach (long timerId in mTimeouts.Values)
            {
                TimerManager.instance.ClearTimeout(timerId);
            }
            mTimeouts.Clear();
            mQCoroutiners.Clear();
        }

        /// <summary>
        /// Default priority 0; EventDispatcherManager delivers higher values first, so an override
        /// lets a model run before other listeners of the same key.
        /// </summary>
        public virtual int GetListenerPriority(uint eventKey)
        {
            return 0;
        }

        public virtual bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
        {
            EventHandler handler = null;
            // The dispatcher id tells which enum the raw key belongs to; a key with no handler
            // still clears its timeout and marks its handle done below.
            if (dispatcherId == (uint)EventDispatcherId.MSGID)
            {
                mMsgidDic.TryGetValue((MSGID)key, out handler);
            }
            else if (dispatcherId == (uint)EventDispatcherId.CMDID)
            {
                mCmdidDic.TryGetValue((CMDID)key, out handler);
            }
            ulong k = MakeKey(dispatcherId, key);
            // Cancelling before the handler runs means a reply that arrives in time never also
            // produces the timeout ModelEvent.
            ClearTimeout(k);
            if (handler != null)
            {
                handler(param1, param2);
            }
            SetDone(k);
            return false;
        }

        protected QCoroutiner SendMsg(MSGID msgid, JceStruct msg, bool addToQCoroutiner = true, bool bNeedEncrypt = true)
        {
            TelroNor.GameSystem.instance.connection.SendMsg(msgid, msg, bNeedEncrypt);
            // The handle is created after sending; when addToQCoroutiner is false nothing is
            // tracked and null is returned.
            return addToQCoroutiner ? NewQCoroutiner(MakeKey((uint)EventDispatcherId.MSGID, (uint)msgid)) : null;
        }

        protected QCoroutiner SendMsg(CMDID cmdid, JceStruct msg, bool addToQCoroutiner = true)
        {
            TelroNor.GameSystem.instance.connection.SendMsg(cmdid, msg);
            return addToQCoroutiner ? NewQCoroutiner(MakeKey((uint)EventDispatcherId.CMDID, (uint)cmdid)) : null;
        }

        protected bool IsQCoroutinerRuning(MSGID msgid)
        {
            QCoroutiner qc = GetQCoroutiner(msgid);
            // False before any send of this id, and false once a reply or a timeout has marked it
            // done.
            return qc != null && !qc.isDone;
        }

        protected bool IsQCoroutinerRuning(CMDID cmdid)
        {
            QCoroutiner qc = GetQCoroutiner(cmdid);
            return qc != null && !qc.isDone;
        }

        protected QCoroutiner GetQCoroutiner(MSGID msgid)
        {
            return GetQCoroutiner(MakeKey((uint)EventDispatcherId.MSGID, (uint)msgid));
        }

        protected QCoroutiner GetQCoroutiner(CMDID cmdid)
        {
            return GetQCoroutiner(MakeKey((uint)EventDispatcherId.CMDID, (uint)cmdid));
        }

        protected void SetQCoroutinerIsDone(MSGID msgid, bool isDone)
        {
            QCoroutiner qc = GetQCoroutiner(msgid);
            if (qc != null)
            {
                qc.isDone = isDone;
            }
        }

        // 没有回包时，到时发出 modelEvent(param1, param2)
        protected void AddTimeout(MSGID msgid, ModelEvent modelEvent, object param1 = null, object param2 = null)
        {
            AddTimeout(MakeKey((uint)EventDispatcherId.MSGID, (uint)msgid), modelEvent, param1, param2);
        }

        protected void AddTimeout(CMDID cmdid, ModelEvent modelEvent, object param1 = null, object param2 = null)
        {
            AddTimeout(MakeKey((uint)EventDispatcherId.CMDID, (uint)cmdid), modelEvent, param1, param2);
        }

        private void AddTimeout(ulong k, ModelEvent modelEvent, object param1, object param2)
        {
            // Replaces any earlier timeout for the same key rather than stacking a second one.
            ClearTimeout(k);
            mTimeouts[k] = TimerManager.instance.SetTimeout((id, p1, p2) =>
            {
                // When the timer fires, the code forgets the timer, releases waiting coroutines,
                // then announces the failure through the MODEL dispatcher.
                mTimeouts.Remove(k);
                SetDone(k);
                EventDispatcherManager.instance.FireEvent<ModelEvent>(modelEvent, p1, p2);
            }, TIMEOUT_SECOND, param1, param2);
        }

        private void ClearTimeout(ulong k)
        {
            long timerId;
            if (mTimeouts.TryGetValue(k, out timerId))
            {
                TimerManager.instance.ClearTimeout(timerId);
                mTimeouts.Remove(k);
            }
        }

        private static ulong MakeKey(uint dispatcherId, uint key)
        {
            // The dispatcher id fills the high 32 bits and the message id the low 32 bits:
            // dispatcher 1 with id 5 gives 4294967301, the same layout EventDispatcherManager
            // uses.
            return ((ulong)dispatcherId << 32) | key;
        }

        private QCoroutiner GetQCoroutiner(ulong k)
        {
            QCoroutiner qc;
            mQCoroutiners.TryGetValue(k, out qc);
            return qc;
        }

        private QCoroutiner NewQCoroutiner(ulong k)
        {
            QCoroutiner qc = new QCoroutiner();
            mQCoroutiners[k] = qc;
            return qc;
        }

        private void SetDone(ulong k)
        {
            QCoroutiner qc = GetQCoroutiner(k);
            if (qc != null)
            {
                qc.isDone = true;
            }
        }
    }
}
