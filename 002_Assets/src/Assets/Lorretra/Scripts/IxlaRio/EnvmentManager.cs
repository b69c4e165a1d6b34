/*
 * Reads and writes the current environment through PlayerPrefs. Nothing is cached, so every
 * EnvType read reflects the last change call, which also moves DataPathManager to another env
 * folder.
 */
using UnityEngine;

namespace IxlaRio
{
    // 运行环境：存在 PlayerPrefs 的 "EnvType" 里，默认正式环境
    public class EnvmentManager
    {
        public enum ENV_TYPE
        {
            FORMAL_ENV,
            TEST_ENV,
            DEV_ENV,
            /// <summary>
            /// An alias with the same value 0 as FORMAL_ENV; the implicit values are 0, 1 and 2.
            /// </summary>
            NORMAL_ENV = FORMAL_ENV   // 正式
        }

        private const string ENV_KEY = "EnvType";
        private static EnvmentManager mInstance;

        public static EnvmentManager instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new EnvmentManager();
                }
                return mInstance;
            }
        }

        public ENV_TYPE EnvType
        {
            // A missing key yields 0, which is FORMAL_ENV; a stored number outside the enum is
            // cast through unchanged.
            get { return (ENV_TYPE)PlayerPrefs.GetInt(ENV_KEY, (int)ENV_TYPE.FORMAL_ENV); }
        }

        public void change2TestEvn()
        {
            PlayerPrefs.SetInt(ENV_KEY, (int)ENV_TYPE.TEST_ENV);
        }

        public void change2DevEvn()
        {
            PlayerPrefs.SetInt(ENV_KEY, (int)ENV_TYPE.DEV_ENV);
        }

        public void change2OkEvn()
        {
            PlayerPrefs.SetInt(ENV_KEY, (int)ENV_TYPE.FORMAL_ENV);
        }
    }
}
