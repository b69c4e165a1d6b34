/*
 * Static helpers for platform checks, millisecond Unix timestamps, key/value tables, Jce and
 * tab-separated file storage, child objects, timed callbacks and screenshots. GetTimestamp and
 * NewDate are inverses across time zones, and the file helpers pair up as load and save. Both
 * SetTimeout overloads run their callbacks through TimerManager on the main thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MiniGameClientProto;
using UnityEngine;
using Wup.Jce;

namespace IxlaRio
{
    // 平台、时间、文件、对象的小工具
    public class TKUtils
    {
        #region 平台
        public static bool IsAndroidPlatform()
        {
            return Application.platform == RuntimePlatform.Android;
        }

        public static bool IsIPhonePlatform()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public static bool IsMobilePlatform()
        {
            return IsAndroidPlatform() || IsIPhonePlatform();
        }
        #endregion

        #region 时间
        /// <summary>
        /// Declared as UTC so the epoch is never shifted by the local time zone.
        /// </summary>
        private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // 毫秒时间戳
        public static long GetTimestamp(DateTime time)
        {
            // A Local or Unspecified time is converted to UTC first: 1970-01-01 00:00:01 UTC gives
            // 1000.
            return (long)(time.ToUniversalTime() - EPOCH).TotalMilliseconds;
        }

        public static DateTime NowDate()
        {
            return DateTime.Now;
        }

        // 毫秒时间戳转本地时间
        public static DateTime NewDate(long ms)
        {
            // The inverse of GetTimestamp: 1000 gives one second past the epoch, expressed in
            // local time.
            return EPOCH.AddMilliseconds(ms).ToLocalTime();
        }
        #endregion

        // key, value, key, value ...
        public static Hashtable Hash(params object[] args)
        {
            Hashtable table = new Hashtable();
            // An odd trailing argument is ignored, so Hash("a", 1, "b") holds only a→1; a repeated
            // key keeps the last value.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                table[args[i]] = args[i + 1];
            }
            return table;
        }

        #region 文件
        public static bool LoadJceStructFromFile(JceStruct msg, string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            // Returns whatever BytesToJceStruct reports for the file's bytes.
            return ProtoUtil.BytesToJceStruct(File.ReadAllBytes(path), msg);
        }

        public static void SaveJceStructToFile(JceStruct msg, string path)
        {
            File.WriteAllBytes(path, ProtoUtil.JceStructToBytes(msg));
        }

        // 每行 key\tvalue
        public static void LoadDictFromFile(Dictionary<string, string> dict, string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                int index = line.IndexOf('\t');
                // Skips lines with no tab or with an empty key; the value is everything after the
                // first tab, further tabs included.
                if (index > 0)
                {
                    // Entries already in dict are kept unless the file has the same key, which
                    // then overwrites them.
                    dict[line.Substring(0, index)] = line.Substring(index + 1);
                }
            }
        }

        public static void SaveDictToFile(Dictionary<string, string> dict, string path)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kvp in dict)
            {
                lines.Add(kvp.Key + "\t" + kvp.Value);
            }
            File.WriteAllLines(path, lines);
        }
        #endregion

        #region 对象
        public static void RemoveAllChildren(GameObject go)
        {
            // Works on a copied list; Destroy takes effect at the end of the frame, so the
            // children are still attached when this returns.
            foreach (Transform child in GetAllChildrenTransform(go))
            {
                UnityEngine.Object.Destroy(child.gameObject);
            }
        }

        public static List<Transform> GetAllChildrenTransform(GameObject go)
        {
            List<Transform> children = new List<Transform>();
            for (int i = 0; i < go.transform.childCount; i++)
            {
                children.Add(go.transform.GetChild(i));
            }
            return children;
        }

        public static Vector3 CopyVector3(Vector3 v)
        {
            return new Vector3(v.x, v.y, v.z);
        }

        public static void SetTimeout(TKCallback.FunVoid fun, float second)
        {
            // Runs once after second real seconds; the timer id is not returned, so the timer
            // cannot be cleared.
            TimerManager.instance.SetTimeout((id, p1, p2) => fun(), second);
        }

        // owner 销毁后不再回调
        public static void SetTimeout(GameObject owner, TKCallback.FunVoid fun, float second)
        {
            TimerManager.instance.SetTimeout((id, p1, p2) =>
            {
                // Unity's overloaded null check is true once owner is destroyed, which skips the
                // callback.
                if (owner != null)
                {
                    fun();
                }
            }, second);
        }

        // 当前屏幕截图（PNG）
        public static byte[] GetScreenShotBytes()
        {
            Texture2D tex = new Texture2D(Screen.width, Screen.height);
            // ReadPixels copies from the active render target, so what gets captured depends on
            // when in the frame this runs.
            tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            return tex.EncodeToPNG();
        }
        #endregion
    }
}
