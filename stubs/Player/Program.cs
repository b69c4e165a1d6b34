// Stand-in for the Unity player: loads the first scene, runs frames and takes the player's commands
// on standard input in place of touch and screen (see README).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PlayerHost
{
    public static class Program
    {
        private const string Help = "commands: show | click PATH | type PATH TEXT | toggle PATH | drag PATH DX DY | press PATH SECONDS | key escape | wait SECONDS | quit"
            + "\nPATH: a hierarchy path A/B/C, its last parts, or an object name; PATH#N picks the N-th match in show order";

        // 读标准输入的线程把行排进队列；读完放一个 null
        private static readonly BlockingCollection<string> s_Lines = new BlockingCollection<string>();
        // press 按住的对象：等待结束时松开
        private static Action s_Release;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            Thread reader = new Thread(ReadInput);
            reader.IsBackground = true;
            reader.Start();

            string first = args.Length > 0 ? args[0] : "LogoScene";
            EngineHost.LoadScene(first);
            EngineHost.Tick();

            Stopwatch clock = Stopwatch.StartNew();
            double waitUntil = 0;
            bool inputDone = false;
            while (!EngineHost.QuitRequested)
            {
                long frameStart = clock.ElapsedMilliseconds;
                if (clock.Elapsed.TotalSeconds >= waitUntil)
                {
                    string line;
                    if (s_Release != null)
                    {
                        Action release = s_Release;
                        s_Release = null;
                        try
                        {
                            release();
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("error: " + e);
                        }
                    }
                    if (inputDone)
                    {
                        break;
                    }
                    if (s_Lines.TryTake(out line))
                    {
                        if (line == null)
                        {
                            inputDone = true;
                        }
                        else
                        {
                            waitUntil = clock.Elapsed.TotalSeconds + Run(line.Trim());
                        }
                    }
                }
                EngineHost.Tick();
                int rest = (int)(1000f / EngineHost.FrameRate) - (int)(clock.ElapsedMilliseconds - frameStart);
                if (rest > 0)
                {
                    Thread.Sleep(rest);
                }
            }
            EngineHost.Quit();
            Console.Out.Flush();
            // 游戏的网络线程不拦着退出
            Environment.Exit(0);
            return 0;
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                s_Lines.Add(line);
            }
            s_Lines.Add(null);
        }

        // 执行一条命令，返回之后要空跑的秒数
        private static double Run(string line)
        {
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return 0;
            }
            Console.WriteLine("> " + line);
            string[] w = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (w[0])
                {
                    case "show":
                        Show();
                        return 0;
                    case "click":
                        Click(Find(w[1]));
                        return 0;
                    case "type":
                        TypeText(Find(w[1]), w.Length > 2 ? w[2] : "");
                        return 0;
                    case "toggle":
                        Toggle t = Need<Toggle>(Find(w[1]));
                        t.isOn = !t.isOn;
                        return 0;
                    case "drag":
                        string[] d = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        Drag(Find(d[1]), float.Parse(d[2], CultureInfo.InvariantCulture), float.Parse(d[3], CultureInfo.InvariantCulture));
                        return 0;
                    case "press":
                        double held = double.Parse(w[2], CultureInfo.InvariantCulture);
                        Press(Find(w[1]));
                        return held;
                    case "key":
                        EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                        return 0;
                    case "wait":
                        return double.Parse(w[1], CultureInfo.InvariantCulture);
                    case "quit":
                        EngineHost.QuitRequested = true;
                        return 0;
                }
                Console.WriteLine(Help);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e is IndexOutOfRangeException ? Help : e.GetType() == typeof(Exception) ? e.Message : e.ToString()));
            }
            return 0;
        }

        private static void Show()
        {
            Console.WriteLine("scene " + Application.loadedLevelName);
            int shown = 0;
            foreach (GameObject root in EngineHost.GetRootGameObjects())
            {
                shown += ShowTree(root, 1);
            }
            if (shown == 0)
            {
                Console.WriteLine("  (the scene is empty)");
            }
        }

        private static int ShowTree(GameObject go, int depth)
        {
            if (!go.activeInHierarchy)
            {
                return 0;
            }
            StringBuilder sb = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
            InputField input = go.GetComponent<InputField>();
            Text text = go.GetComponent<Text>();
            Toggle toggle = go.GetComponent<Toggle>();
            Button button = go.GetComponent<Button>();
            if (input != null)
            {
                sb.Append(" [input \"").Append(Escape(input.text)).Append("\"]");
            }
            if (text != null)
            {
                sb.Append(" \"").Append(Escape(text.text)).Append('"');
            }
            if (toggle != null)
            {
                sb.Append(toggle.isOn ? " [toggle on]" : " [toggle off]");
            }
            if (button != null)
            {
                sb.Append(button.interactable ? " [button]" : " [button disabled]");
            }
            Console.WriteLine(sb.ToString());
            int n = 1;
            for (int i = 0; i < go.transform.childCount; i++)
            {
                n += ShowTree(go.transform.GetChild(i).gameObject, depth + 1);
            }
            return n;
        }

        private static string Escape(string s)
        {
            return s.Replace("\n", "\\n").Replace("\"", "\\\"");
        }

        // PATH：层级路径 A/B/C（可只写末尾几段），或激活对象中唯一的名字；同名的几个用 PATH#N 取 show 里的第 N 个
        private static GameObject Find(string path)
        {
            int n = 0;
            int hash = path.LastIndexOf('#');
            if (hash > 0 && int.TryParse(path.Substring(hash + 1), out n))
            {
                path = path.Substring(0, hash);
            }
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in EngineHost.GetRootGameObjects())
            {
                Collect(root, "", path, found);
            }
            if (found.Count < Math.Max(n, 1))
            {
                throw new Exception("no active object " + path + (n > 0 ? "#" + n : ""));
            }
            if (n > 0)
            {
                return found[n - 1];
            }
            if (found.Count > 1)
            {
                throw new Exception(path + " is not unique; give a path or PATH#N");
            }
            return found[0];
        }

        private static void Collect(GameObject go, string parentPath, string path, List<GameObject> found)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            string mine = parentPath.Length == 0 ? go.name : parentPath + "/" + go.name;
            if (mine == path || mine.EndsWith("/" + path))
            {
                found.Add(go);
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Collect(go.transform.GetChild(i).gameObject, mine, path, found);
            }
        }

        private static T Need<T>(GameObject go)
        {
            T c = go.GetComponent<T>();
            if (c == null)
            {
                throw new Exception(go.name + " has no " + typeof(T).Name);
            }
            return c;
        }

        private static PointerEventData Pointer(GameObject go)
        {
            PointerEventData data = new PointerEventData(EventSystem.current);
            Vector3 p = go.transform.position;
            data.position = new Vector2(p.x + Screen.width / 2f, p.y + Screen.height / 2f);
            data.pressPosition = data.position;
            data.pointerEnter = go;
            data.button = PointerEventData.InputButton.Left;
            return data;
        }

        // 和 EventSystem 一样：事件交给自己或最近的有处理者的父对象
        private static bool Send<T>(GameObject go, Action<T> call)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                if (Execute(t.gameObject, call))
                {
                    return true;
                }
            }
            return false;
        }

        // 只发给这个对象上的处理者，不往上传
        private static bool Execute<T>(GameObject go, Action<T> call)
        {
            T[] handlers = go.GetComponents<T>();
            foreach (T h in handlers)
            {
                if (!(h is Behaviour) || ((Behaviour)(object)h).isActiveAndEnabled)
                {
                    call(h);
                }
            }
            return handlers.Length > 0;
        }

        private static void Click(GameObject go)
        {
            // Events go to the named object and then its parents, and a click is sent on every
            // call; Unity's EventSystem sends them to whatever a raycast hits under the pointer,
            // so an overlay covering the object takes the tap there but not here.
            PointerEventData data = Pointer(go);
            Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
            if (!Send<IPointerClickHandler>(go, h => h.OnPointerClick(data)))
            {
                Console.WriteLine("nothing to click on " + go.name);
            }
        }

        private static void TypeText(GameObject go, string text)
        {
            InputField input = Need<InputField>(go);
            input.ActivateInputField();
            input.text = text;
            input.DeactivateInputField();
            input.onEndEdit.Invoke(text);
        }

        // 按下，帧照跑，等待结束时松开
        private static void Press(GameObject go)
        {
            PointerEventData data = Pointer(go);
            Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            s_Release = () => Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
        }

        // 按下，分五步拖过 (dx, dy)，松开；拖动的事件只给最近的 IDragHandler 所在的对象，像 Unity 的 EventSystem
        private static void Drag(GameObject go, float dx, float dy)
        {
            PointerEventData data = Pointer(go);
            Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            GameObject target = go;
            // Unity starts a drag only once the pointer moves past the EventSystem's drag
            // threshold; here any dx, dy, even 0 0, begins one, and the nearest IDragHandler is
            // taken even when its component is disabled.
            while (target != null && target.GetComponent<IDragHandler>() == null)
            {
                target = target.transform.parent == null ? null : target.transform.parent.gameObject;
            }
            if (target != null)
            {
                Execute<IInitializePotentialDragHandler>(target, h => h.OnInitializePotentialDrag(data));
                Execute<IBeginDragHandler>(target, h => h.OnBeginDrag(data));
                for (int i = 0; i < 5; i++)
                {
                    data.delta = new Vector2(dx / 5f, dy / 5f);
                    data.position += data.delta;
                    Execute<IDragHandler>(target, h => h.OnDrag(data));
                }
                Execute<IEndDragHandler>(target, h => h.OnEndDrag(data));
            }
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
        }
    }
}
