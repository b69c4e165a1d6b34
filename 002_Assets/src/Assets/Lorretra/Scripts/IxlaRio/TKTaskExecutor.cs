/*
 * A queue that any thread can fill and the main thread empties in Update.
 */
using System;
using System.Collections.Generic;

namespace IxlaRio
{
    // 子线程投递任务, 主线程Update时执行
    public class TKTaskExecutor
    {
        private List<Action> m_tasks = new List<Action>();

        public void Add(Action task)
        {
            lock (m_tasks)
            {
                m_tasks.Add(task);
            }
        }

        public void Update()
        {
            Action[] tasks;
            lock (m_tasks)
            {
                if (m_tasks.Count == 0)
                    return;
                // Copies and clears the list under the lock, then runs the tasks outside it, so a
                // task can call Add without blocking; tasks added meanwhile wait for the next
                // Update.
                tasks = m_tasks.ToArray();
                m_tasks.Clear();
            }

            foreach (Action task in tasks)
            {
                task();
            }
        }

        public void Clear()
        {
            lock (m_tasks)
            {
                m_tasks.Clear();
            }
        }
    }
}
