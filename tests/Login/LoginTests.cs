/*
 * Drives full logins through GameDriver and checks both what the player sees and what the server
 * receives, along with the error paths: no server, refused result codes, a timeout, a missing
 * WeChat install, logging out, and a wake-up. Watch wraps an action in a temporary subscriber to
 * GameServer.Session.Received and returns the (message id, encrypted) pairs in arrival order.
 * Tests that change global state, BaseModel.TIMEOUT_SECOND or the MSDK_ environment variables,
 * restore it in finally so later tests in the Engine collection start from the defaults.
 * Boot(fresh: false) starts the game again over what the earlier boot saved, and the auto-login,
 * logout and wake-up tests depend on that.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using IxlaRio;
using LGame = TelroNor.LGame;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using Xunit;

namespace Tests.Login
{
    // J6, J7: logging in with WeChat through the sign-in stand-in, against the server stand-in.
    [Collection("Engine")]
    public class LoginTests
    {
        // what the server stand-in receives: (message id, encrypted)
        static (int, bool)[] Watch(Action run)
        {
            var received = new ConcurrentQueue<(int, bool)>();
            Action<int, bool> watch = (id, encrypted) => received.Enqueue((id, encrypted));
            GameServer.Session.Received += watch;
            try
            {
                // The subscriber is attached before run and removed even if run throws, so a
                // failed assertion inside run still leaves the event clean.
                run();
            }
            finally
            {
                GameServer.Session.Received -= watch;
            }
            // Snapshotted after unsubscribing, so traffic arriving later cannot change the result.
            return received.ToArray();
        }

        [Fact]
        public void WeChatLoginShowsTheStepsAndTheAgreementThenTheMainScene()
        {
            using var game = new GameDriver();
            game.Boot();
            var received = Watch(() =>
            {
                game.Click("wxLoginBtn");
                var steps = new HashSet<string>();
                Assert.True(game.RunUntil(() =>
                {
                    string tips = game.Text("tipsText");
                    // The tips text changes as the login goes through its steps. Trailing dots are
                    // trimmed so that animated dots don't turn one step into several entries.
                    if (!string.IsNullOrEmpty(tips))
                        steps.Add(tips.TrimEnd('.'));
                    // The loop ends when the agreement panel's OK button exists, and by then the
                    // login steps must already have shown.
                    return game.Find("BigInfoPanel/OK") != null;
                }, 10f));
                Assert.Contains("正在登录", steps);
                // Once the agreement is up, the tips must move to the entering-the-game step
                // within a second.
                Assert.True(game.RunUntil(() => game.Text("tipsText").StartsWith("正在进入游戏"), 1f));
                Assert.Null(game.Find("wxLoginBtn"));
                Assert.Equal("用户协议", game.Text("BigInfoPanel/Title"));
            });
            // the key exchange in plain, then the login sealed with the session key
            Assert.Equal(new[] { ((int)MSGID.MSGID_AUTHEN_GET_RSA_PUK, false), ((int)MSGID.MSGID_AUTHEN_GET_SIG, false), ((int)MSGID.MSGID_LOGIN, true) }, received);

            // left open past the link's 30 s receive time-out: the link comes back and logs in again, still one agreement
            received = Watch(() => game.RunUntil(() => false, 33f));
            // Only requires an encrypted login somewhere in the traffic, not an exact sequence as
            // in the first check.
            Assert.Contains(((int)MSGID.MSGID_LOGIN, true), received);
            // Single over all visible texts: the reconnect must not stack a second agreement
            // panel.
            Assert.Single(game.Texts(), t => t == "用户协议");

            game.Click("BigInfoPanel/OK");
            // Accepting the agreement then loads the main scene.
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui", 10f));
        }

        // J5 (second half): the login scene builds the system object once, and it outlives the scene changes
        [Fact]
        public void TheLoginSceneSetsUpTheGameSystemThatOutlivesTheScenes()
        {
            using var game = new GameDriver();
            game.Boot();
            // The object the login scene builds, looked up by name.
            GameObject system = game.Find("GameSystem");
            Assert.NotNull(system.GetComponent<TelroNorMsdk>());
            Assert.NotNull(system.GetComponent<DisconnectionPrompt>());
            // The scene manager singleton and the one held by GameSystem must be the same object.
            Assert.Same(SceneManager.instance, GameSystem.instance.sceneManager);

            game.Click("wxLoginBtn");
            Assert.True(game.RunUntil(() => game.Find("BigInfoPanel/OK") != null, 10f));
            game.Click("BigInfoPanel/OK");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui", 10f));
            // The same GameObject after the scene change, with exactly one root of that name, so
            // the scene change neither replaced nor duplicated it.
            Assert.Same(system, game.Find("GameSystem"));
            Assert.Single(EngineHost.GetRootGameObjects(), go => go.name == "GameSystem");
            // The connection held by GameSystem is still up after the scene change.
            Assert.True(GameSystem.instance.connection.IsConnected());
        }

        [Fact]
        public void ASecondStartLogsInByItselfFromTheRecord()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            // Kept so the account after the restart can be compared with it.
            uint uin = LoginModel.instance.uin;

            // A non-fresh boot keeps what the first run saved, and the login is taken from that
            // without a click.
            game.Boot(fresh: false);
            // no click, and the agreement was accepted the first time
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui", 10f));
            Assert.Equal(uin, LoginModel.instance.uin);
        }
    }

    // The rules and error paths the login rests on.
    [Collection("Engine")]
    public class LoginRuleTests
    {
        [Fact]
        public void WithNoServerTheLoginEndsInItsErrorAndTheButtonComesBack()
        {
            // No server is started, so the connection attempt fails.
            using var game = new GameDriver(startServer: false);
            game.Boot();
            game.Click("wxLoginBtn");
            Assert.True(game.RunUntil(() => game.Find("InfoPanel") != null, 8f));
            Assert.Equal(LGame.LOGIN_NETERROR, game.Text("InfoPanel/Text"));
            Assert.NotNull(game.Find("wxLoginBtn"));
            // The tips text is gone and the login button is back, so the player can try again.
            Assert.Null(game.Find("tipsText"));
        }

        [Theory]
        [InlineData(205, LGame.LOGIN_FAIL_FORBIDEN)]
        [InlineData(320, LGame.LOGIN_FAIL_NEEDUPGRAD)]
        [InlineData(322, LGame.LOGIN_FAIL_SERVERUPGRADE)]
        [InlineData(999, LGame.LOGIN_FAIL_COMMON)]
        public void ARefusedLoginShowsWhy(short result, string text)
        {
            using var game = new GameDriver();
            // The handler replaces the server's login answer with the given result code. 999 is
            // none of the other three codes and expects the common failure text.
            GameServer.Handlers.On<TMsgRequestLogin>(MSGID.MSGID_LOGIN, (session, req) => new TMsgResponseLogin { nResultID = result });
            game.Boot();
            game.Click("wxLoginBtn");
            Assert.True(game.RunUntil(() => game.Find("InfoPanel") != null, 8f));
            Assert.Equal(text, game.Text("InfoPanel/Text"));
            Assert.NotNull(game.Find("wxLoginBtn"));
        }

        [Fact]
        public void AnUnansweredLoginTimesOut()
        {
            // TIMEOUT_SECOND is static and shared, so it is saved and restored. At 1 s the timeout
            // fires well inside the 5 s the test waits.
            float timeout = BaseModel.TIMEOUT_SECOND;
            BaseModel.TIMEOUT_SECOND = 1f;
            try
            {
                using var game = new GameDriver();
                // Returning null gives the login no response, leaving it unanswered.
                GameServer.Handlers.On<TMsgRequestLogin>(MSGID.MSGID_LOGIN, (session, req) => null);
                game.Boot();
                game.Click("wxLoginBtn");
                Assert.True(game.RunUntil(() => game.Find("InfoPanel") != null, 5f));
                Assert.Equal(LGame.LOGIN_FAIL_TIMEOUT, game.Text("InfoPanel/Text"));
                Assert.NotNull(game.Find("wxLoginBtn"));
            }
            finally
            {
                BaseModel.TIMEOUT_SECOND = timeout;
            }
        }

        [Fact]
        public void WithoutWeChatInstalledItsButtonIsNotShown()
        {
            // Set before the driver is built so the boot sees "0". Setting it to null in finally
            // removes the variable again.
            Environment.SetEnvironmentVariable("MSDK_WEIXIN_INSTALLED", "0");
            try
            {
                using var game = new GameDriver();
                game.Boot();
                Assert.Null(game.Find("wxLoginBtn"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MSDK_WEIXIN_INSTALLED", null);
            }
        }

        [Fact]
        public void LoggingOutGoesBackToTheLoginAndTheNextStartWaitsForAClick()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            // The logout is called on the model directly, not through any screen.
            LoginModel.instance.LoginOut();
            Assert.True(game.RunUntil(() => game.Find("wxLoginBtn") != null, 5f));
            Assert.Equal("LoginScene_ugui", Application.loadedLevelName);

            game.Boot(fresh: false);
            // A second of running shows that after a logout the restart stays in the login scene
            // instead of logging in by itself.
            game.RunUntil(() => false, 1f);
            Assert.Equal("LoginScene_ugui", Application.loadedLevelName);
            Assert.NotNull(game.Find("wxLoginBtn"));
            // the same player again: the agreement was accepted before
            game.Click("wxLoginBtn");
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "MainScen_ugui", 10f));
        }

        [Fact]
        public void AWakeUpForTheSameAccountLogsInAndAnswersTheInvite()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            var received = new ConcurrentQueue<int>();
            Action<int, bool> watch = (id, encrypted) => received.Enqueue(id);
            GameServer.Session.Received += watch;
            // Read by the next boot. The test checks only the effect: a sit-down message reaches
            // the server while the game is in the main scene.
            Environment.SetEnvironmentVariable("MSDK_WAKEUP", "weixin:10001-0-1-2-3-123456-0-0");
            try
            {
                game.Boot(fresh: false);
                Assert.True(game.RunUntil(() => received.Contains((int)MSGID.MSGID_SITDOWN), 10f));
                Assert.Equal("MainScen_ugui", Application.loadedLevelName);
                // wakeupRet is cleared once the wake-up has been handled.
                Assert.Null(LoginModel.instance.wakeupRet);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MSDK_WAKEUP", null);
                GameServer.Session.Received -= watch;
            }
        }
    }
}
