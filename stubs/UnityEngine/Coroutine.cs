// Stand-in for UnityEngine coroutines and yield instructions (headless engine stand-in; see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        private static readonly List<Coroutine> s_All = new List<Coroutine>();

        private readonly MonoBehaviour m_Owner;
        private readonly IEnumerator m_Routine;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private float m_WaitUntil;
        private bool m_EndOfFrame;
        private Coroutine m_WaitFor;
        private object m_Poll;
        private int m_SteppedFrame = -1;
        internal bool m_Done;

        private Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_Stack.Push(routine);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            s_All.Add(c);
            c.Step();
            return c;
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine, Coroutine co)
        {
            foreach (Coroutine c in s_All.ToArray())
            {
                if (ReferenceEquals(c.m_Owner, owner) && (ReferenceEquals(c, co) || ReferenceEquals(c.m_Routine, routine)))
                {
                    c.Finish();
                }
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_All.ToArray())
            {
                if (ReferenceEquals(c.m_Owner, owner))
                {
                    c.Finish();
                }
            }
        }

        // endOfFrame 为真时只推进等 WaitForEndOfFrame 的协程
        internal static void StepAll(bool endOfFrame)
        {
            foreach (Coroutine c in s_All.ToArray())
            {
                if (!c.m_Done && c.m_EndOfFrame == endOfFrame && (endOfFrame || c.m_SteppedFrame != Time.s_FrameCount))
                {
                    c.Step();
                }
            }
        }

        private void Finish()
        {
            m_Done = true;
            s_All.Remove(this);
        }

        private bool Waiting()
        {
            if (Time.s_Time < m_WaitUntil)
            {
                return true;
            }
            if (m_WaitFor != null && !m_WaitFor.m_Done)
            {
                return true;
            }
            if (m_Poll != null)
            {
                // An object Unity would treat like null, resuming on the next frame, is polled
                // here instead: a bool keepWaiting property holds the coroutine while true,
                // otherwise a parameterless bool IsDone method holds it while false.
                Type t = m_Poll.GetType();
                PropertyInfo keep = t.GetProperty("keepWaiting");
                if (keep != null && (bool)keep.GetValue(m_Poll))
                {
                    return true;
                }
                MethodInfo isDone = t.GetMethod("IsDone", Type.EmptyTypes);
                if (keep == null && isDone != null && isDone.ReturnType == typeof(bool) && !(bool)isDone.Invoke(m_Poll, null))
                {
                    return true;
                }
            }
            return false;
        }

        private void Step()
        {
            if (m_Done || m_Owner.m_Destroyed || Waiting())
            {
                return;
            }
            m_SteppedFrame = Time.s_FrameCount;
            m_WaitFor = null;
            m_Poll = null;
            m_EndOfFrame = false;
            while (m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish();
                    return;
                }
                if (m_Done)
                {
                    return;
                }
                if (!more)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is WaitForSeconds)
                {
                    // The wait counts from Time.s_Time, which EngineHost sets from its wall-clock
                    // stopwatch, so there is no timeScale to slow or freeze it as in Unity.
                    m_WaitUntil = Time.s_Time + ((WaitForSeconds)y).m_Seconds;
                }
                else if (y is WaitForEndOfFrame)
                {
                    m_EndOfFrame = true;
                }
                else if (y is Coroutine)
                {
                    m_WaitFor = (Coroutine)y;
                }
                else if (y is IEnumerator)
                {
                    m_Stack.Push((IEnumerator)y);
                    continue;
                }
                else if (y != null && !(y is YieldInstruction))
                {
                    m_Poll = y;
                }
                return;
            }
            Finish();
        }
    }
}
