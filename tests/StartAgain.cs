using System.IO;
using GarvaFen;
using Host;
using Servers;
using SLGGame;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// What the test classes that run the program's start again share: a new device (its own data folder, no saved
    /// token, an empty popup queue), the stand-ins up with a fresh login server, and leaving it all again.
    /// </summary>
    static class StartAgain
    {
        public static LoginServer setUp(string _dir)
        {
            Engine.Reset();
            Engine.PersistentPath = _dir;
            Directory.CreateDirectory(_dir);
            // A fresh popup queue, as at the program's start (a popup an earlier test left would hold back the next).
            typeof(WCGPMesMgr).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // A new device: no saved token; as at a start, no SDK permission request of an earlier start waiting, no
            // tutorial running or done, no loading bar up, no failure of an earlier start (its config download failed
            // while the PHP stand-in was down) holding the bar back, no download of an earlier start waiting for the
            // task runner the engine's reset took (the remote resources' update would never end).
            WCGLoginTokenSetting.instance.ClearSettinInfo();
            typeof(WCGSingleton<WCGSDKMainId001ProtocolMgr>).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            Singleton<WCGOutCombatTutorialMgr>.instance.clear();
            Singleton<TutorialMgr>.instance.InitRefData();
            if (WCGPUIAddSceneLoading.instance.isEntered) WCGPUIAddSceneLoading.instance.quitScene();
            typeof(WCGPStageLogin).GetField("_m_LoginError", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(WCGPStageLogin.instance, LoginStageError.none);
            typeof(ALResourceCore).GetField("_m_dmDownloadMgr", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(SLGGameResModule.instance, null);
            if (null == StandIns.php)
            {
                Engine.RunInitializeOnLoadMethods(typeof(WCGMainCameraMono).Assembly);
                StandIns.start(false);
                StandIns.login.Stop();
            }
            StandIns.php.Start();
            DeviceSdk.reset();
            GameServer.reset();
            GameServer.instance.start();
            return startLoginServer(null);
        }

        /// <summary>A login server (again, as after a restart: its saves are read back) the client's settings point at.</summary>
        public static LoginServer startLoginServer(LoginServer _old)
        {
            if (null != _old) _old.Stop();
            LoginServer login = new LoginServer();
            login.php = StandIns.php;
            login.Start();
            StandIns.pointSettings(StandIns.php, login);
            return login;
        }

        /// <summary>The stage the login led to finishes entering before the game is left, as it does before a player acts.</summary>
        public static void settle()
        {
            MainStage.runUntil(() => null == ALGameStageCore.instance.curGameStage || ALGameStageCore.instance.curGameStage.isInited, 10f, 2);
        }

        public static void tearDown(LoginServer _login, string _dir, string _oldDir)
        {
            if (null != WCGLSClientListener.instance) WCGLSClientListener.instance.logout();
            if (null != WCGGSClientListener.instance) WCGGSClientListener.instance.logout();
            _AWCGBasicUIScene.quitCurUIScene();
            _login.Stop();
            StandIns.php.Stop();
            GameServer.reset();
            Engine.Reset();
            Engine.PersistentPath = _oldDir;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }
    }
}
