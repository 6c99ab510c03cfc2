using System;
using System.IO;
using System.Linq;
using GarvaFen;
using Host;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// The host's first scene started as `dotnet run --project host` does: the start's loading bar to
    /// 100%, the SDK login window with its platforms; with the PHP stand-in down, the retry popup.
    /// </summary>
    [Collection("Start")]
    public class StartTests : IDisposable
    {
        private readonly string _m_dir = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _m_oldDir = Engine.PersistentPath;

        public StartTests()
        {
            Engine.Reset();
            Engine.PersistentPath = _m_dir;
        }

        public void Dispose()
        {
            StartAgain.settle();
            if (null != StandIns.php) StandIns.php.Stop();
            if (null != StandIns.login) StandIns.login.Stop();
            Engine.Reset();
            Engine.PersistentPath = _m_oldDir;
            try { Directory.Delete(_m_dir, true); } catch (IOException) { }
        }

        // Frames until the condition holds (the stand-ins answer on their own threads).
        private static bool _runUntil(Func<bool> _cond, float _seconds)
        {
            return MainStage.runUntil(_cond, _seconds, 2);
        }

        private static void _start(bool _phpDown)
        {
            Engine.RunInitializeOnLoadMethods(typeof(WCGMainCameraMono).Assembly);
            StandIns.start(_phpDown);
            FirstScene.build(typeof(WCGMainCameraMono).Assembly);
        }

        // The start runs once a process, as the program's does: the PHP stand-in is down at first.
        [Fact]
        public void StartRetriesTheConfigThenShowsTheBarToTheEndTheLoginWindowAndLogsInAsGuest()
        {
            _start(true);
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Mes_OneBtn/txtConfirm"), 20f), "the retry popup");
            // The packed data's probe bundle isn't there: the SDK is asked for the permissions.
            Assert.Contains(Servers.DeviceSdk.instance.requests, r => r.Contains("\"mainId\":1,\"subId\":1,"));
            Assert.DoesNotContain("Win_SDKLogin", TextScreen.Render());
            // The config's failure is tracked once, not again each frame the start waits.
            Func<string, bool> failTracked = t => t.StartsWith((int)EWCGMechanistPHPEventIndex.PHPConfig_Download_Fail + "|");
            Assert.True(_runUntil(() => Servers.DeviceSdk.instance.trackedEvents.Any(failTracked), 10f), "the failure tracked");
            Engine.Tick(0.1f);
            Assert.Single(Servers.DeviceSdk.instance.trackedEvents, t => failTracked(t));

            StandIns.php.Start();
            Assert.True(TextScreen.Click("Main Camera/uiRootRectTrans/UIRoot/NOTICE/Win_Mes_OneBtn/btnConfirm"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_LoadingBk/txtProgress: 100%"), 20f), "the bar reaches 100%");
            string login = null;
            Assert.True(_runUntil(() => (login = TextScreen.Render()).Contains("Win_SDKLogin"), 20f), "the login window opens");
            Assert.Contains("txtName: Guest", login);
            Assert.Contains("txtName: Google", login);
            Assert.Contains("txtName: Facebook", login);

            // The start's guest login goes on through the login server to the game server; a new
            // player's first stage (the tutorial) ends the login's loading bar.
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL, 30f), "the tutorial stage is entered");
            Assert.True(_runUntil(() => !WCGPUIAddSceneLoading.instance.isEntered, 10f), "the loading bar goes");
            Assert.Equal(100001L, Singleton<CharacterMgr>.instance.PlayerId);
            // The forced tutorial's first step shows there.
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Tutorial/stepList/nextStepBtn"), 10f), "the tutorial's step");
            Assert.Empty(Engine.Exceptions);
        }
    }
}
