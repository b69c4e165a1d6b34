/*
 * On first access, creates one GameObject that survives scene loads and carries this component,
 * giving coroutines a host outside any scene.
 */
using UnityEngine;

namespace IxlaRio
{
    // 跨场景的协程宿主：场景销毁后协程仍能跑完（由场景自己停掉）
    public class CoroutineManager : MonoBehaviour
    {
        public static bool isCreated = false;
        private static CoroutineManager mInstance;

        public static CoroutineManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject("CoroutineManager");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<CoroutineManager>();
                    isCreated = true;
                }
                return mInstance;
            }
        }

        void OnDestroy()
        {
            // Reading isCreated, unlike reading instance, never creates the object.
            isCreated = false;
        }
    }
}
