/*
 * Base for a socket worker: Run starts Main on a background thread, SetTerminateFlag asks it to
 * stop, and WaitTermination blocks until it returns.
 */
using System.Net.Sockets;
using System.Threading;

namespace IxlaRio
{
    // 网络收发线程基类
    public abstract class NetThread
    {
        protected NetworkStream NetStream;

        private Thread m_thread;
        /// <summary>
        /// Declared volatile so that a flag set from another thread is seen by the loop in Main.
        /// </summary>
        private volatile bool m_terminateFlag = false;

        public NetThread(NetworkStream stream)
        {
            NetStream = stream;
        }

        // 线程主循环
        protected abstract void Main();

        public void Run()
        {
            m_thread = new Thread(Main);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void SetTerminateFlag()
        {
            m_terminateFlag = true;
        }

        protected bool IsTerminateFlagSet()
        {
            return m_terminateFlag;
        }

        public void WaitTermination()
        {
            // Returns only after Main exits, which depends on Main checking IsTerminateFlagSet;
            // before Run is called it returns at once.
            if (m_thread != null)
                m_thread.Join();
        }
    }
}
