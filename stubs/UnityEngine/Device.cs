// Stand-in for UnityEngine device classes: Application, Screen, Input, Time, Debug, PlayerPrefs, Handheld, Android bridge (headless engine stand-in; see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        private static string s_DataPath;

        // 玩家在手机上玩，所以走安卓的路径
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static NetworkReachability internetReachability
        {
            // Always reports a LAN connection, whatever the machine's actual network, unlike
            // Unity.
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        // TELRONOR_DATA 指定的目录，默认在用户主目录下
        public static string persistentDataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    string dir = Environment.GetEnvironmentVariable("TELRONOR_DATA");
                    if (string.IsNullOrEmpty(dir))
                    {
                        dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".telronor");
                    }
                    Directory.CreateDirectory(dir);
                    s_DataPath = dir;
                }
                return s_DataPath;
            }
        }

        public static string loadedLevelName
        {
            get { return EngineHost.ActiveScene; }
        }

        // 帧末换场景
        public static void LoadLevel(string name)
        {
            EngineHost.RequestScene(name);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineHost.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Only logs the URL; unlike Unity, nothing is opened.
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width
        {
            get { return 720; }
        }

        public static int height
        {
            get { return 1280; }
        }

        public static float dpi
        {
            get { return 320f; }
        }

        /// <summary>
        /// The value is only stored; setting it has no effect.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Home = 278,
        Menu = 319
    }

    public static class Input
    {
        // 宿主注入的键只在那一帧按下
        public static bool GetKeyDown(KeyCode key)
        {
            return EngineHost.s_KeysDown.Contains(key);
        }

        public static bool GetKey(KeyCode key)
        {
            // GetKey is true only in the single frame a key was injected, the same as GetKeyDown,
            // whereas Unity keeps GetKey true for as long as the key is held.
            return EngineHost.s_KeysDown.Contains(key);
        }
    }

    public static class Time
    {
        internal static float s_Time;
        internal static float s_DeltaTime;
        internal static int s_FrameCount;

        public static float time
        {
            // This is the EngineHost stopwatch reading taken at the start of each Tick, so it
            // follows wall-clock time with no timeScale, unlike Unity's scaled frame time.
            get { return s_Time; }
        }

        public static float deltaTime
        {
            get { return s_DeltaTime; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)EngineHost.s_Clock.Elapsed.TotalSeconds; }
        }
    }

    public static class Debug
    {
        private static readonly object s_Lock = new object();

        private static void Write(string prefix, object message)
        {
            lock (s_Lock)
            {
                Console.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
            }
        }

        public static void Log(object message)
        {
            Write("", message);
        }

        public static void LogWarning(object message)
        {
            Write("Warning: ", message);
        }

        public static void LogError(object message)
        {
            Write("Error: ", message);
        }

        public static void LogException(Exception exception)
        {
            Write("Exception: ", exception);
        }
    }

    // 存在 persistentDataPath 下的 PlayerPrefs.txt，每行“键 类型 值”（URL 编码）
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> s_Values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            string[] w = line.Split(' ');
                            if (w.Length == 2)
                            {
                                s_Values[Uri.UnescapeDataString(w[0])] = Uri.UnescapeDataString(w[1]);
                            }
                        }
                    }
                }
                return s_Values;
            }
        }

        private static void Set(string key, string value)
        {
            lock (typeof(PlayerPrefs))
            {
                Values[key] = value;
                // Every change is written to disk at once, while Unity keeps changes in memory
                // until Save is called or the application quits.
                Save();
            }
        }

        private static string Get(string key)
        {
            lock (typeof(PlayerPrefs))
            {
                string v;
                return Values.TryGetValue(key, out v) ? v : null;
            }
        }

        public static bool HasKey(string key)
        {
            return Get(key) != null;
        }

        public static void DeleteKey(string key)
        {
            lock (typeof(PlayerPrefs))
            {
                Values.Remove(key);
                Save();
            }
        }

        public static void DeleteAll()
        {
            lock (typeof(PlayerPrefs))
            {
                Values.Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (typeof(PlayerPrefs))
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> p in Values)
                {
                    sb.Append(Uri.EscapeDataString(p.Key)).Append(' ').Append(Uri.EscapeDataString(p.Value)).Append('\n');
                }
                File.WriteAllText(FilePath, sb.ToString());
            }
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString());
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            // Values are stored untyped: SetFloat(k, 2.5f) then GetInt(k) fails to parse and gives
            // the default, but SetInt(k, 5) then GetFloat(k) gives 5, and SetString(k, "7") then
            // GetInt(k) gives 7; Unity returns the default for any mismatched type.
            return int.TryParse(Get(key), out v) ? v : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float v;
            return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key) ?? defaultValue;
        }
    }

    public enum FullScreenMovieControlMode
    {
        Full = 0,
        Minimal = 1,
        CancelOnInput = 2,
        Hidden = 3
    }

    // 无屏幕：视频和振动什么都不做
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie " + path);
            return true;
        }

        public static void Vibrate()
        {
        }
    }

    // 安卓 Java 桥：什么都不做
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return default(T);
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return default(T);
        }

        public T Get<T>(string fieldName)
        {
            return default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
