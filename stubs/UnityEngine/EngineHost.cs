// Stand-in for the Unity player loop: frames, lifecycle messages, destroy and scene change (headless engine stand-in; see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    // 引擎的驱动：宿主（Player、测试）用它载入场景、跑帧
    public static class EngineHost
    {
        public const float FrameRate = 30f;

        internal class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float time;

            public InvokeEntry(MonoBehaviour target, string method, float time)
            {
                this.target = target;
                this.method = method;
                this.time = time;
            }
        }

        private static readonly object s_FrameLock = new object();
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        private static readonly List<KeyCode> s_QueuedKeys = new List<KeyCode>();
        internal static readonly List<KeyCode> s_KeysDown = new List<KeyCode>();
        internal static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        internal static int s_Building;
        private static string s_PendingScene;
        private static string s_Scene = "";
        private static float s_LastFrame = -1f;

        // Application.Quit 调过；宿主看到后退出
        public static bool QuitRequested { get; set; }

        public static string ActiveScene
        {
            get { return s_Scene; }
        }

        // 场景里的根对象（DontDestroyOnLoad 的也在内）
        public static GameObject[] GetRootGameObjects()
        {
            return s_Roots.ToArray();
        }

        // 立即换场景：先销毁旧场景的对象，再照 views.txt 造新场景并唤醒；views.txt 里没有的场景不换
        public static void LoadScene(string name)
        {
            // Unlike SceneManager.LoadScene in Unity, which finishes loading in the next frame,
            // this tears down the old objects and builds the new scene before it returns.
            lock (s_FrameLock)
            {
                if (!Views.HasScene(name))
                {
                    Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in views.txt");
                    return;
                }
                foreach (GameObject root in s_Roots.ToArray())
                {
                    if (!root.m_DontDestroy)
                    {
                        DestroyNow(root);
                    }
                }
                s_Scene = name;
                Views.BuildScene(name);
            }
        }

        // 宿主注入按键：下一帧 Input.GetKeyDown 为真
        public static void PressKey(KeyCode key)
        {
            lock (s_QueuedKeys)
            {
                s_QueuedKeys.Add(key);
            }
        }

        // 跑一帧
        public static void Tick()
        {
            lock (s_FrameLock)
            {
                float now = (float)s_Clock.Elapsed.TotalSeconds;
                // deltaTime is the wall-clock gap since the previous Tick; only the first Tick
                // uses a fixed 1/30 s. Unlike Unity there is no maximumDeltaTime cap or timeScale,
                // so a host that waits 5 s between Ticks gives every Update a deltaTime of 5.
                Time.s_DeltaTime = s_LastFrame < 0f ? 1f / FrameRate : now - s_LastFrame;
                s_LastFrame = now;
                Time.s_Time = now;
                Time.s_FrameCount++;
                s_KeysDown.Clear();
                lock (s_QueuedKeys)
                {
                    s_KeysDown.AddRange(s_QueuedKeys);
                    s_QueuedKeys.Clear();
                }

                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    StartIfNeeded(mb);
                }
                // 像 Unity：这一帧的 Update 只给更新开始时已激活的脚本，更新中才激活的下一帧再 Update
                foreach (MonoBehaviour mb in s_Behaviours.FindAll(b => b.isActiveAndEnabled))
                {
                    StartIfNeeded(mb);
                    if (mb.m_Started && mb.isActiveAndEnabled)
                    {
                        Messages.Call(mb, "Update");
                    }
                }
                foreach (InvokeEntry e in s_Invokes.ToArray())
                {
                    if (e.time <= Time.s_Time && s_Invokes.Remove(e) && !e.target.m_Destroyed)
                    {
                        Messages.Call(e.target, e.method);
                    }
                }
                Coroutine.StepAll(false);
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (mb.m_Started && mb.isActiveAndEnabled)
                    {
                        Messages.Call(mb, "LateUpdate");
                    }
                }
                Coroutine.StepAll(true);

                foreach (KeyValuePair<Object, float> p in s_PendingDestroy.ToArray())
                {
                    if (p.Value <= Time.s_Time)
                    {
                        s_PendingDestroy.Remove(p);
                        DestroyNow(p.Key);
                    }
                }
                if (s_PendingScene != null)
                {
                    string scene = s_PendingScene;
                    s_PendingScene = null;
                    LoadScene(scene);
                }
            }
        }

        // 按真实时间跑若干秒，约每秒 30 帧
        public static void RunFor(float seconds)
        {
            RunUntil(() => false, seconds);
        }

        // 跑帧直到条件成立；超时返回 false
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (true)
            {
                long frameStart = w.ElapsedMilliseconds;
                Tick();
                if (condition())
                {
                    return true;
                }
                if (w.Elapsed.TotalSeconds >= timeoutSeconds)
                {
                    return false;
                }
                int rest = (int)(1000f / FrameRate) - (int)(w.ElapsedMilliseconds - frameStart);
                if (rest > 0)
                {
                    Thread.Sleep(rest);
                }
            }
        }

        // 应用切到后台/回到前台
        public static void SendApplicationPause(bool paused)
        {
            lock (s_FrameLock)
            {
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (mb.m_Awoken && !mb.m_Destroyed)
                    {
                        Messages.Call(mb, "OnApplicationPause", paused);
                    }
                }
            }
        }

        // 退出：OnApplicationQuit，然后销毁全部对象
        public static void Quit()
        {
            lock (s_FrameLock)
            {
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (mb.m_Awoken && !mb.m_Destroyed)
                    {
                        Messages.Call(mb, "OnApplicationQuit");
                    }
                }
                foreach (GameObject root in s_Roots.ToArray())
                {
                    DestroyNow(root);
                }
            }
        }

        internal static void RequestScene(string name)
        {
            s_PendingScene = name;
        }

        private static void StartIfNeeded(MonoBehaviour mb)
        {
            if (mb.m_Awoken && !mb.m_Started && mb.isActiveAndEnabled)
            {
                mb.m_Started = true;
                Messages.Call(mb, "Start");
            }
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (ReferenceEquals(mb, null) || c.m_GameObject.IsTemplate)
            {
                return;
            }
            s_Behaviours.Add(mb);
            if (s_Building == 0 && c.m_GameObject.activeInHierarchy)
            {
                Wake(mb);
            }
        }

        private static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake");
            }
            if (mb.enabled && !mb.m_OnEnableCalled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Messages.Call(mb, "OnEnable");
            }
        }

        internal static void SetEnabledState(MonoBehaviour mb, bool on)
        {
            if (on && !mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = true;
                Messages.Call(mb, "OnEnable");
            }
            else if (!on && mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Messages.Call(mb, "OnDisable");
            }
        }

        // 对象（或其父）激活状态变了之后调用；was 是之前的 activeInHierarchy
        internal static void ActiveChanged(GameObject go, bool was)
        {
            if (s_Building > 0)
            {
                return;
            }
            bool now = go.activeInHierarchy;
            if (now && !was)
            {
                Activate(go);
            }
            else if (!now && was)
            {
                Deactivate(go);
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && !mb.m_Destroyed && go.activeInHierarchy)
                {
                    if (!s_Behaviours.Contains(mb))
                    {
                        s_Behaviours.Add(mb);
                    }
                    Wake(mb);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.m_GameObject.activeInHierarchy)
                {
                    Activate(child.m_GameObject);
                }
            }
        }

        private static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && !mb.m_Destroyed)
                {
                    SetEnabledState(mb, false);
                    Coroutine.StopAll(mb);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_Active)
                {
                    Deactivate(child.m_GameObject);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (!Object.IsNull(obj))
            {
                s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.s_Time + t));
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (ReferenceEquals(go, null))
            {
                Component c = (Component)obj;
                if (c is Transform)
                {
                    // Destroying a Transform is silently ignored, where Unity refuses with an
                    // error message.
                    return;
                }
                DestroyComponent(c);
                c.m_GameObject.m_Components.Remove(c);
                return;
            }
            if (go.activeInHierarchy)
            {
                Deactivate(go);
            }
            DestroyTree(go);
            Transform parent = go.m_Transform.m_Parent;
            if (ReferenceEquals(parent, null))
            {
                s_Roots.Remove(go);
            }
            else
            {
                parent.m_Children.Remove(go.m_Transform);
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                DestroyTree(child.m_GameObject);
            }
            foreach (Component c in go.m_Components.ToArray())
            {
                DestroyComponent(c);
            }
            go.m_Destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (!ReferenceEquals(mb, null))
            {
                SetEnabledState(mb, false);
                Coroutine.StopAll(mb);
                s_Invokes.RemoveAll(e => ReferenceEquals(e.target, mb));
                s_Behaviours.Remove(mb);
                if (mb.m_Awoken)
                {
                    Messages.Call(mb, "OnDestroy");
                }
            }
            c.m_Destroyed = true;
        }
    }

    // 按名字找消息方法（私有的也算；派生类里隐藏基类的那个优先）
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, bool), MethodInfo> s_Cache = new Dictionary<(Type, string, bool), MethodInfo>();

        private static MethodInfo Find(Type type, string name, bool withArg)
        {
            (Type, string, bool) key = (type, name, withArg);
            MethodInfo m;
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue(key, out m))
                {
                    return m;
                }
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(flags))
                {
                    int n = candidate.GetParameters().Length;
                    if (candidate.Name == name && !candidate.IsGenericMethodDefinition && (n == 0 || (withArg && n == 1)))
                    {
                        if (m == null || n == 1)
                        {
                            m = candidate;
                        }
                    }
                }
            }
            lock (s_Cache)
            {
                s_Cache[key] = m;
            }
            return m;
        }

        internal static bool Call(MonoBehaviour target, string name)
        {
            return Invoke(target, Find(target.GetType(), name, false), null);
        }

        internal static bool Call(MonoBehaviour target, string name, object arg)
        {
            return Invoke(target, Find(target.GetType(), name, true), arg);
        }

        // SendMessage：有参数的方法收参数，无参数的方法忽略它
        internal static bool Send(MonoBehaviour target, string name, object arg)
        {
            return Invoke(target, Find(target.GetType(), name, arg != null), arg);
        }

        private static bool Invoke(MonoBehaviour target, MethodInfo m, object arg)
        {
            if (m == null)
            {
                return false;
            }
            try
            {
                object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
                object result = m.Invoke(target, args);
                IEnumerator routine = result as IEnumerator;
                if (routine != null && !target.m_Destroyed && target.m_GameObject.activeInHierarchy)
                {
                    // Any message method that returns an IEnumerator, Update included, is started
                    // as a coroutine here; Unity runs Start and some event messages this way but
                    // reports an error for an Update coroutine.
                    Coroutine.Start(target, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return true;
        }
    }
}
