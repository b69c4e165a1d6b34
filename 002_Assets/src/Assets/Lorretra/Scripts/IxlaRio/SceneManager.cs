/*
 * Starts a scene load behind a locked event dispatcher.
 */
using UnityEngine;

namespace IxlaRio
{
    // 换场景：先锁住事件分发，新场景的 BaseScene.Start 挂好监听后解锁
    public class SceneManager
    {
        private static SceneManager mInstance;

        public static SceneManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new SceneManager();
                }
                return mInstance;
            }
        }

        public void GotoScene(string sceneName)
        {
            TKLog.Debug("GotoScene " + sceneName);
            // Locking first makes events fired during the load queue up instead of reaching the
            // listeners of the outgoing scene; nothing here unlocks.
            EventDispatcherManager.instance.LockEventDispatcher();
            Application.LoadLevel(sceneName);
        }
    }
}
