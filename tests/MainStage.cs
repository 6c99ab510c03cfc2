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
            if (_g_tables.Add(_class))
            {
                Engine.RunInitializeOnLoadMethods(typeof(WorldMapMgr).Assembly);
                CLRefDataModule.Init(null);
            }
            if (null == _AALMonoMain.instance)
            {
                Engine.AddSceneComponent(new GameObject("Main Camera", typeof(Camera)), typeof(WCGMainCameraMono));
            }
        }

        /// <summary>The common settings loaded as GameInitJob does, with the map camera 10 units in front of the map plane.</summary>
        public static void loadCommonInfo()
        {
            SLGGameCommonInfo.instance.init(null);
            Engine.Tick(0.1f);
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

        /// <summary>A player past every tutorial, so none starts on entering.</summary>
        public static void tutorialsDone()
        {
            Singleton<TutorialMgr>.instance.InitRefData();
            Singleton<TutorialMgr>.instance.CompleteForceTutorial();
            Singleton<TutorialMgr>.instance.CompleteTutorial();
        }

        /// <summary>
        /// As after login: logged in to the game server stand-in with the boot at the login stage, the tutorials
        /// done when asked, the first name taken; the caller enters the main stage.
        /// </summary>
        public static Servers.GameServer login(long _uid, bool _tutorialsDone = true)
        {
            Servers.GameServer.reset();
            Servers.GameServer server = Servers.GameServer.instance;
            server.start();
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

        /// <summary>Logged in (see login) and the main stage entered, its main window shown.</summary>
        public static Servers.GameServer enter(long _uid)
        {
            Servers.GameServer server = login(_uid);
            WCGGStageMain.instance.enterStage();
            Engine.Run(2f);
            Assert.True(GUIWndMain.instance.isShow);
            return server;
        }
    }
}
