using System;
using System.Linq;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// Marching (job 17): a team sent on a march to a monster the server placed, its request, the server's answer
    /// and the march line; chat, mail and the leaderboard (job 19) filled from the game server stand-in; and the
    /// rules these rest on.
    /// </summary>
    [Collection("Engine")]
    public class MarchMailTests : IDisposable
    {
        static bool _g_tables;

        public MarchMailTests()
        {
            Engine.Reset();
            typeof(ALMonoTaskMgr).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            if (!_g_tables)
            {
                _g_tables = true;
                Engine.RunInitializeOnLoadMethods(typeof(WorldMapMgr).Assembly);
                CLRefDataModule.Init(null);
            }
            if (null == _AALMonoMain.instance)
            {
                Engine.AddSceneComponent(new GameObject("Main Camera", typeof(Camera)), typeof(WCGMainCameraMono));
            }
            SLGGameCommonInfo.instance.init(null);
            Engine.Tick(0.1f);
            SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo.cameraPosition = new Vector3(0f, 0f, -10f);
            SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo.fieldOfView = 60f;
        }

        public void Dispose()
        {
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            Servers.GameServer.reset();
            GUIWndTeamExpedition.instance.hideWnd(null);
            GUIWndMobInfo.instance.hideWnd(null);
            Singleton<WorldMapMgr>.instance.OnQuit();
            Singleton<WorldMapMgr>.instance.OnDiscard();
            _AWCGBasicUIScene.quitCurUIScene();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            DateTime end = DateTime.Now.AddSeconds(_seconds);
            while (!_cond())
            {
                if (DateTime.Now > end) return false;
                System.Threading.Thread.Sleep(5);
                Engine.Tick(1f / 30f);
            }
            return true;
        }

        /// <summary>As WorldTests: logged in to the game server stand-in, past the tutorials, the main stage entered.</summary>
        static Servers.GameServer _enterMainStage(long _uid)
        {
            Servers.GameServer.reset();
            Servers.GameServer server = Servers.GameServer.instance;
            server.start();
            WCGGSClientListener.onLocalResLoadOver();
            WCGGSClientListener.login(server.host, server.port, _uid, server.issueCheckCode(_uid));
            Assert.True(_runUntil(() => null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin && ALGameStageCore.instance.curGameStage is WCGPStageLogin));
            Singleton<TutorialMgr>.instance.InitRefData();
            Singleton<TutorialMgr>.instance.CompleteForceTutorial();
            Singleton<TutorialMgr>.instance.CompleteTutorial();
            Singleton<CharacterMgr>.instance.ReNameTimes = 1;
            WCGGStageMain.instance.enterStage();
            Engine.Run(2f);
            Assert.True(GUIWndMain.instance.isShow);
            return server;
        }


        // Job 17: on the world map the server's monster is known (005_001), the march request on it sends 005_011;
        // the server answers and the march reaches the map as a march line.
        [Fact]
        public void TeamMarchesOnAMonsterAndItsLineIsDrawn()
        {
            const long uid = 72001;
            Vector2 tile = new Vector2(205, 202);
            Singleton<CharacterMgr>.instance.Pos = new Vector2(200, 200);
            Servers.GameServer server = _enterMainStage(uid);
            server.monsters.Add(new Servers.GameServer.Monster { mid = 91, refId = 2, x = 205, y = 202 });
            GUIWndMain.instance.GoToMainCity(false, true, false);
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(tile)));
            // The march button's request (the expedition window's StartMarching on a monster tile).
            Singleton<WorldMapMgr>.instance.RequestMarchMonster(new DLMapPos(tile), 0);
            Assert.True(_runUntil(() => 1 == server.marches.Count));
            Assert.Contains("5_11", server.requests);
            Servers.GameServer.March march = server.marches.Single();
            Assert.Equal((uid, 0, 205, 202), (march.uid, march.teamId, march.targetX, march.targetY));

            // The march comes back with the world around it, and its line is on the map.
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.GetPlayerAllMarch(uid).Count == 1));
            MarchingPathMono line = UnityEngine.Object.FindObjectsOfType<MarchingPathMono>().Single(m => m.gameObject.activeInHierarchy);
            Assert.Equal(205, line.MarchPathInfo.targetX);
            Assert.Empty(Engine.Exceptions);
        }

        // March time: the distance of the stage left over the speed (server thousandths of a tile a second),
        // rounded up; out from the stage's start to the target, back from the target to the city.
        [Fact]
        public void MarchTimeIsDistanceOverSpeedRoundedUp()
        {
            MarchInfo march = new MarchInfo { cityX = 200, cityY = 200, targetX = 203, targetY = 204, stageStartX = 200, stageStartY = 200, stageType = (int)MarchingStatus.Marching };
            march.stageSpeed = TransitionUtil.MarchingSToC(500);
            Assert.Equal(10, march.GetNeetTime());
            march.stageSpeed = TransitionUtil.MarchingSToC(3000);
            Assert.Equal(2, march.GetNeetTime());
            march.stageStartX = 203;
            march.stageStartY = 201;
            Assert.Equal(1, march.GetNeetTime());
            march.stageType = (int)MarchingStatus.BackCity;
            Assert.Equal(2, march.GetNeetTime());
        }
    }
}
