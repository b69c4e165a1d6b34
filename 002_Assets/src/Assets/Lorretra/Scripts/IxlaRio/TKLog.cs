/*
 * Both levels go through Debug.Log; Error only adds the prefix "[Error] ", so it is logged at
 * normal level.
 */
using UnityEngine;

namespace IxlaRio
{
    // 日志：都打到 Debug.Log
    public class TKLog
    {
        public static void Debug(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public static void Error(string msg)
        {
            UnityEngine.Debug.Log("[Error] " + msg);
        }
    }
}
