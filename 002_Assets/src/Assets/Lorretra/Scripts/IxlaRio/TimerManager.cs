/*
 * A single persistent MonoBehaviour runs one-shot timers on the main thread. SetTimeout stores the
 * due time and returns an id for ClearTimeout. Each Update fires every timer whose time has
 * passed, in the order the timers were added, and removes it so it fires only once.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IxlaRio
{
    // 定时器：按帧检查到期，回调在主线程执行；第一次使用时建一个跨场景的对象
    public class TimerManager : MonoBehaviour
    {
        public delegate void TimeoutHandler(long id, object param1, object param2);

        private class TimerData
        {
            public long id;
            public float time;
            public TimeoutHandler handler;
            public object param1;
            public object param2;
        }

        private static TimerManager mInstance;
        /// <summary>
        /// Ids start at 1 and are never reused.
        /// </summary>
        private long mLastId = 0;
        private List<TimerData> mTimers = new List<TimerData>();

        public static TimerManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject("TimerManager");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<TimerManager>();
                }
                return mInstance;
            }
        }

        public long SetTimeout(TimeoutHandler handler, float second, object param1 = null, object param2 = null)
        {
            TimerData timer = new TimerData();
            timer.id = ++mLastId;
            // Uses real time, unaffected by Time.timeScale: a timer set at 5.0 s for 10 s fires on
            // the first Update at or after 15.0 s.
            timer.time = Time.realtimeSinceStartup + second;
            timer.handler = handler;
            timer.param1 = param1;
            timer.param2 = param2;
            mTimers.Add(timer);
            return timer.id;
        }

        public void ClearTimeout(long id)
        {
            mTimers.RemoveAll(timer => timer.id == id);
        }

        void Update()
        {
            float now = Time.realtimeSinceStartup;
            foreach (TimerData timer in mTimers.ToArray())
            {
                // Remove succeeding confirms that no earlier handler in this frame has already
                // cleared this timer.
                if (timer.time <= now && mTimers.Remove(timer))
                {
                    timer.handler(timer.id, timer.param1, timer.param2);
                }
            }
        }
    }
}
