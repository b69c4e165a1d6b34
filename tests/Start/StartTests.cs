using IxlaRio;
using UnityEngine;
using Xunit;

namespace Tests.Start
{
    // J5 (first half): the first scene starts and hands on to the login scene.
    public class StartTests
    {
        [Fact]
        public void LogoSceneSetsScreenSizeAndGoesToLogin()
        {
            // Zeroed so that 720 by 1280 can only come from the logo scene.
            AppConfig.screenWidth = AppConfig.screenHeight = 0;
            EngineHost.LoadScene("LogoScene");
            // A single tick is enough to set the size.
            EngineHost.Tick();
            Assert.Equal(720, AppConfig.screenWidth);
            Assert.Equal(1280, AppConfig.screenHeight);
            Assert.True(EngineHost.RunUntil(() => Application.loadedLevelName == "LoginScene_ugui", 5f));
        }
    }
}
