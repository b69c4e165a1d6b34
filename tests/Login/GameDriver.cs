using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using IxlaRio;
using TelroNor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Tests
{
    // Shared by the job tests: the server stand-in in this process (127.0.0.1:8080), a start of the game as a fresh
    // process would make it (LogoScene, saved state in a new TELRONOR_DATA folder), the WeChat login up to
    // "MainScen_ugui", and what a player sees: active objects by path or name, their texts, clicks.
    //   using var game = new GameDriver();   // starts the server stand-in
    //   game.LoginToMain();
    //   Assert.Equal("...", game.Text("Canvas/.../nameText"));
    // Dispose ends the game (its link closes) and stops the server.
    public sealed class GameDriver : IDisposable
    {
        /// <summary>
        /// The game server and LinkTests' own listener both use this port.
        /// </summary>
        public const int Port = 8080;
        private TcpListener server;
        private string dataDir;
        /// <summary>
        /// Read once, when the type is first used. DeleteData puts it back.
        /// </summary>
        private static readonly string s_OriginalData = Environment.GetEnvironmentVariable("TELRONOR_DATA");

        /// <summary>
        /// startServer false leaves the port free for a test's own listener.
        /// </summary>
        public GameDriver(bool startServer = true)
        {
            if (startServer)
            {
                StartServer();
            }
        }

        public void StartServer()
        {
            if (server == null)
            {
                server = GameServer.Program.Start(Port);
            }
        }

        // the server goes away: no new links, the open ones dropped
        public void StopServer()
        {
            if (server != null)
            {
                server.Stop();
                server = null;
            }
            // Runs even when no listener is left, so links from an earlier start are dropped too.
            GameServer.Session.CloseAll();
        }

        // Starts the game as its player does, up to the login screen. fresh: a new device (no saved state);
        // otherwise the saved state of the last start is kept (a restart).
        public void Boot(bool fresh = true)
        {
            // The previous game's link and statics go first, or the new start would reuse them.
            EndGame();
            if (fresh)
            {
                DeleteData();
                // A new folder on every fresh start. The one before is deleted first.
                dataDir = Path.Combine(Path.GetTempPath(), "telronor-test-" + Guid.NewGuid().ToString("N"));
                UseDataFolder(dataDir);
            }
            EngineHost.LoadScene("LogoScene");
            // The scene name alone is not enough: GameSystem must exist for the link.
            if (!RunUntil(() => Application.loadedLevelName == "LoginScene_ugui" && GameSystem.instance != null, 5f))
            {
                throw new Exception("the login scene did not come: " + Application.loadedLevelName);
            }
        }

        // Fresh start, WeChat button, agreement OK, until the main scene is loaded.
        public void LoginToMain()
        {
            Boot();
            Click("wxLoginBtn");
            if (!RunUntil(() => Find("BigInfoPanel/OK") != null, 10f))
            {
                throw new Exception("no user agreement after the login: " + string.Join(" | ", Texts()));
            }
            Click("BigInfoPanel/OK");
            if (!RunUntil(() => Application.loadedLevelName == "MainScen_ugui", 10f))
            {
                throw new Exception("the main scene did not come: " + string.Join(" | ", Texts()));
            }
            // One more frame so the main scene's start has run before the caller looks.
            EngineHost.Tick();
        }

        public bool RunUntil(Func<bool> condition, float seconds)
        {
            return EngineHost.RunUntil(condition, seconds);
        }

        // an active object: hierarchy path "A/B/C" from a root, or a name ("B/C" also matches a path's end); null if none
        public GameObject Find(string path)
        {
            // Every match is collected depth-first, from the roots in order. The first one wins.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in EngineHost.GetRootGameObjects())
            {
                Collect(root, "", path, found);
            }
            return found.FirstOrDefault();
        }

        public string Text(string path)
        {
            GameObject go = Find(path);
            Text text = go == null ? null : go.GetComponent<Text>();
            return text == null ? null : text.text;
        }

        // the texts of all active objects, in hierarchy order
        public List<string> Texts()
        {
            List<string> texts = new List<string>();
            foreach (GameObject root in EngineHost.GetRootGameObjects())
            {
                if (root.activeInHierarchy)
                {
                    texts.AddRange(root.GetComponentsInChildren<Text>().Where(t => t.gameObject.activeInHierarchy).Select(t => t.text));
                }
            }
            return texts;
        }

        // a tap: the click goes to the object or its nearest parent that takes clicks, as the player's "click" does
        public void Click(string path)
        {
            GameObject go = Find(path);
            // Nothing is found on an inactive object, because Collect skips inactive subtrees.
            if (go == null)
            {
                throw new Exception("no active object " + path);
            }
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.pointerEnter = go;
            // Only the nearest object with click handlers gets the click, all its handlers once.
            // Parents above it get nothing.
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                IPointerClickHandler[] handlers = t.gameObject.GetComponents<IPointerClickHandler>();
                if (handlers.Length > 0)
                {
                    foreach (IPointerClickHandler h in handlers)
                    {
                        h.OnPointerClick(data);
                    }
                    EngineHost.Tick();
                    return;
                }
            }
            throw new Exception("nothing to click on " + path);
        }

        public void Dispose()
        {
            // The game closes its link before the server stops. The folder is removed last, after
            // the variable is restored.
            EndGame();
            StopServer();
            DeleteData();
        }

        private void DeleteData()
        {
            if (dataDir != null)
            {
                // The variable is restored before the folder goes, so a later start never points
                // at a deleted folder.
                UseDataFolder(s_OriginalData);
                Directory.Delete(dataDir, true);
                dataDir = null;
            }
        }

        private static void Collect(GameObject go, string parentPath, string path, List<GameObject> found)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            string mine = parentPath.Length == 0 ? go.name : parentPath + "/" + go.name;
            // The "/" keeps "B/C" from matching the end of "A/XB/C". It still matches "A/B/C".
            if (mine == path || mine.EndsWith("/" + path))
            {
                found.Add(go);
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Collect(go.transform.GetChild(i).gameObject, mine, path, found);
            }
        }

        // The process ends: the link closes, every object goes, and what lives in statics is forgotten (the
        // models and the event dispatcher they listen on, the once-only set-up of the login scene).
        private static void EndGame()
        {
            if (GameSystem.instance != null)
            {
                // The link closes before the objects go.
                GameSystem.instance.connection.StopConnectServer();
            }
            EngineHost.Quit();
            // Left set, the next start would quit too.
            EngineHost.QuitRequested = false;
            LoginScene.First_Enter_Login = false;
            const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            typeof(EngineHost).GetField("s_PendingScene", statics).SetValue(null, null);
            typeof(EventDispatcherManager).GetField("mInstance", statics).SetValue(null, null);
            // Every static field of a model type that holds its own type and can be written is set
            // to null. The next instance access then builds a new model. Generic definitions are
            // skipped: they have no static fields to set.
            foreach (Type t in typeof(BaseModel).Assembly.GetTypes().Where(t => typeof(BaseModel).IsAssignableFrom(t) && !t.IsGenericTypeDefinition))
            {
                foreach (FieldInfo f in t.GetFields(statics).Where(f => f.FieldType == t && !f.IsInitOnly && !f.IsLiteral))
                {
                    f.SetValue(null, null);
                }
            }
        }

        // TELRONOR_DATA for the next start; the engine reads it once, so its cached folder and prefs are reset too
        private static void UseDataFolder(string dir)
        {
            Environment.SetEnvironmentVariable("TELRONOR_DATA", dir);
            const BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic;
            // Both caches are null again, so the next read takes the new folder.
            typeof(Application).GetField("s_DataPath", statics).SetValue(null, null);
            typeof(PlayerPrefs).GetField("s_Values", statics).SetValue(null, null);
        }
    }
}
