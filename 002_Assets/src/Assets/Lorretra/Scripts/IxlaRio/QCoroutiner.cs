/*
 * Wait handle that a coroutine yields on until isDone is set.
 */
using System.Collections;

namespace IxlaRio
{
    // 一次请求的等待句柄：协程里 yield return 它，直到回包（或超时）才往下走
    public class QCoroutiner : ICoroutiner, IEnumerator
    {
        public bool isDone = false;

        public bool IsDone()
        {
            return isDone;
        }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            // Unity keeps resuming while this returns true, yielding null each time, so the
            // coroutine waits one frame at a time until isDone is set.
            return !isDone;
        }

        public void Reset()
        {
        }
    }
}
