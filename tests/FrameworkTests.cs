/*
 * Drives the loading window from show through a full bar to hide, checking each step in the
 * rendered screen text.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    // The framework as the game uses it: a window shown and hidden through SLGBasicUIWnd.
    public class FrameworkTests
    {
        /// <summary>
        /// Each test starts from a reset engine, with the game assembly's load-time methods run and
        /// the reference tables read again.
        /// </summary>
        public FrameworkTests()
        {
            Engine.Reset();
            Engine.RunInitializeOnLoadMethods(typeof(GUIWndLoading).Assembly);
            CLRefDataModule.Init(null);
        }

        [Fact]
        public void LoadingWindowShowsItsBarToTheEndAndHides()
        {
            GUIWndLoading.instance.showWnd();
            Engine.Tick(0.1f);
            GUIWndLoading.instance.ShowWndInit();
            Assert.True(MainStage.runUntil(() => TextScreen.Render().Contains("100%")));
            Assert.Contains("Win_Loading", TextScreen.Render());
            GUIWndLoading.instance.hideWnd();
            Engine.Tick(0.1f);
            Assert.DoesNotContain("Win_Loading", TextScreen.Render());
        }
    }
}
