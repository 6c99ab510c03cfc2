using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// What the test classes that start in the main stage share: the scene's main object and the tables once a class,
    /// frames until a condition holds, and the login to the game server stand-in that leads to the main stage.
    /// </summary>
    static class MainStage
    {
        static readonly HashSet<Type> _g_tables = new HashSet<Type>();

        /// <summary>The engine reset, the tables loaded (once for each test class), the first scene's main object.</summary>
        public static void setUp(Type _class)
        {
            Engine.Reset();
            typeof(ALMonoTaskMgr).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // The music player keeps its sound objects, which the reset destroyed.
            typeof(SLGGame.Singleton<PlayAudioMgr>).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // As at a start: the stage an earlier start left quit and none yet (the login stage waited for is this
            // start's), no SDK permission request of an earlier start waiting (its answer would run that start's chain
            // again), no failure of an earlier start, no tutorial running or done.
            Singleton<WCGOutCombatTutorialMgr>.instance.clear();
            typeof(WCGPStageLogin).GetField("_m_LoginError", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(WCGPStageLogin.instance, LoginStageError.none);
            if (null != ALGameStageCore.instance.curGameStage)
            {
                typeof(_AALBasicGameStage).GetMethod("_quitStage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ALGameStageCore.instance.curGameStage, null);
            }
            typeof(ALGameStageCore).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            typeof(WCGSingleton<WCGSDKMainId001ProtocolMgr>).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // Nor an answer the device queued for an earlier start: it goes out by that start's frame count, which
            // this one passes later, to this start's objects.
            Servers.DeviceSdk.reset();
            if (_g_tables.Add(_class))
            {
                Engine.RunInitializeOnLoadMethods(typeof(WorldMapMgr).Assembly);
                CLRefDataModule.Init(null);
            }
            Singleton<TutorialMgr>.instance.InitRefData();
            if (null == _AALMonoMain.instance)
            {
                Engine.AddSceneComponent(new GameObject("Main Camera", typeof(Camera)), typeof(WCGMainCameraMono));
            }
        }

        /// <summary>The common settings loaded as GameInitJob does, with the map camera 10 units in front of the map plane.</summary>
        public static void loadCommonInfo()
        {
            SLGGameCommonInfo.instance.init(null);
            Assert.True(runUntil(() => null != SLGGameCommonInfo.instance.obj));
            SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo.cameraPosition = new Vector3(0f, 0f, -10f);
            SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo.fieldOfView = 60f;
        }

        /// <summary>Runs frames until the condition holds (the socket threads need real time between them).</summary>
        public static bool runUntil(Func<bool> _cond, float _seconds = 5f, int _sleepMs = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(_seconds);
            while (!_cond())
            {
                if (DateTime.Now > end) return false;
                System.Threading.Thread.Sleep(_sleepMs);
                Engine.Tick(1f / 30f);
            }
            return true;
        }

        /// <summary>Clicks a path as soon as it shows.</summary>
        public static void click(string _path)
        {
            Assert.True(runUntil(() => UnityEngine.UI.TextScreen.Click(_path)), _path);
            Engine.Tick(0.1f);
        }

        /// <summary>Taps a world map tile where the map's camera draws it: the engine's mouse goes down and up there, a
        /// frame each, and WCGMainCameraMono's frame hands it to the scene's input.</summary>
        public static void tapTile(Vector2 _tile)
        {
            Vector3 screen = WCGCameraController.instance.controlCamera.WorldToScreenPoint(Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_tile));
            Engine.Tap(screen.x, screen.y);
            Engine.Tick(0.1f);
        }

        /// <summary>Waits for a text on the screen (or, with _shown false, for it to go).</summary>
        public static void see(string _text, bool _shown = true)
        {
            Assert.True(runUntil(() => _shown == UnityEngine.UI.TextScreen.Render().Contains(_text)), _text + "\n" + UnityEngine.UI.TextScreen.Render());
        }

        /// <summary>The HUD's mail button, then the mail's line in the mail list.</summary>
        public static void openMail(long _mailId)
        {
            click("Win_Main/btnMail");
            Assert.True(runUntil(() => GUIWndMailList.instance.isShow));
            int index = GUIWndMailList.instance.GetMailIndex(Singleton<MailMgr>.instance.mailInfoDic[_mailId]);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_MailList/itemTemplate" + index + "/btnOpen"));
        }

        /// <summary>A player past every tutorial, so none starts on entering.</summary>
        public static void tutorialsDone()
        {
            Singleton<TutorialMgr>.instance.InitRefData();
            Singleton<TutorialMgr>.instance.CompleteForceTutorial();
            Singleton<TutorialMgr>.instance.CompleteTutorial();
        }

        /// <summary>
        /// As after login: logged in to the game server stand-in with the boot at the login stage, the tutorials
        /// done when asked (their progress sent to the server), the first name taken.
        /// </summary>
        public static Servers.GameServer login(long _uid, bool _tutorialsDone = true)
        {
            Servers.GameServer.reset();
            Servers.GameServer server = Servers.GameServer.instance;
            server.start();
            // A player who has taken his first name (the account info, 001_018, tells the client so).
            server.player(_uid).renameTimes = 1;
            // The start stops at its config, whose download fails while the PHP stand-in is down: the login comes
            // after that failure (it closes the login's loading bar, which the main stage's entry waits for).
            Assert.True(runUntil(() => LoginStageError.none != WCGPStageLogin.instance.LoginError), "the start's config download fails");
            WCGGSClientListener.onLocalResLoadOver();
            WCGGSClientListener.login(server.host, server.port, _uid, server.issueCheckCode(_uid));
            Assert.True(runUntil(() => null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin && ALGameStageCore.instance.curGameStage is WCGPStageLogin));
            if (_tutorialsDone)
            {
                tutorialsDone();
            }
            Singleton<CharacterMgr>.instance.ReNameTimes = 1;
            return server;
        }

        /// <summary>
        /// Logged in (see login), the guide info asked as the game server login does once done (LoginGateServer): the
        /// server keeps what the login's tutorials sent before it (001_009), and a player past them enters the main
        /// stage from the login stage on its own; its main window shown.
        /// </summary>
        public static Servers.GameServer enter(long _uid)
        {
            Servers.GameServer server = login(_uid);
            // The login's loading bar, as the login stage shows it while it logs in.
            WCGPStageLogin.startLoginWait();
            WCGGSClientListener.instance.reqGuideInfo();
            Assert.True(runUntil(() => WCGGStageMain.instance.isInited && GUIWndMain.instance.isShow, 10f), "the main stage from the login stage: " + string.Join(",", server.requests));
            return server;
        }

        /// <summary>Back from a mail's replay to the main stage, at normal speed, the mail windows closed.</summary>
        public static void leaveReplay()
        {
            if (ALGameStageCore.instance.curGameStage is _ASLGStageBattle)
            {
                WCGGStageMain.instance.enterStage();
            }
            Time.timeScale = 1f;
            GUIWndMailBattleRecord.instance.hideWnd(null);
            GUIWndMailList.instance.hideWnd(null);
            Singleton<MailMgr>.instance.IsBattleBack = false;
        }

        /// <summary>Logged out, the game server stand-in stopped, the map and the UI scene left as the main stage does when it quits.</summary>
        public static void leave()
        {
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            Servers.GameServer.reset();
            Singleton<WorldMapMgr>.instance.OnQuit();
            Singleton<WorldMapMgr>.instance.OnDiscard();
            _AWCGBasicUIScene.quitCurUIScene();
        }
    }
}
