using System;
using System.Linq;
using GarvaFen;
using SLGBattle;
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

        public MarchMailTests()
        {
            MainStage.setUp(GetType());
            MainStage.loadCommonInfo();
        }

        public void Dispose()
        {
            if (ALGameStageCore.instance.curGameStage is _ASLGStageBattle)
            {
                WCGGStageMain.instance.enterStage();
            }
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            Servers.GameServer.reset();
            GUIWndLeaderBoard.instance.hideWnd(null);
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
            team.HeroList[0] = new TeamHeroInfo();
            team.SetMarchingStatus(MarchingStatus.None);
            GUIWndTeamExpedition.instance.hideWnd(null);
            GUIWndMobInfo.instance.hideWnd(null);
            Singleton<WorldMapMgr>.instance.OnQuit();
            Singleton<WorldMapMgr>.instance.OnDiscard();
            _AWCGBasicUIScene.quitCurUIScene();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        /// <summary>As WorldTests: logged in to the game server stand-in, past the tutorials, the main stage entered.</summary>
        static Servers.GameServer _enterMainStage(long _uid)
        {
            return MainStage.enter(_uid);
        }


        static void _tapTile(Vector2 _tile)
        {
            Camera cam = WCGCameraController.instance.controlCamera;
            MouseOrTouch touch = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.OP_BTN);
            _AWCGInput input = Singleton<WCGInputListener>.instance.currentInput;
            touch.pressStarted = true;
            touch.beginPos = touch.pos = cam.WorldToScreenPoint(Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_tile));
            input.OnPress(null, true);
            touch.pressStarted = false;
            input.OnPress(null, false);
            Engine.Tick(0.1f);
        }

        // Job 17: on the world map the server's monster (005_001) stands on drawn ground; a tap opens its info, attack
        // opens the expedition window, its march button sends 005_011 for team 1, the answer sets the team marching
        // and draws the march line.
        [Fact]
        public void MonsterIsAttackedFromItsInfoThroughTheExpeditionWindow()
        {
            const long uid = 72001;
            Vector2 tile = new Vector2(205, 202);
            Singleton<CharacterMgr>.instance.Pos = new Vector2(200, 200);
            Servers.GameServer server = _enterMainStage(uid);
            // As the login server's basic info (001_001) sets it; this login goes straight to the game server.
            Singleton<WCGAccountMgr>.instance.UID = uid;
            Singleton<CharacterMgr>.instance.SetPlayerID();
            // Team 1 holds the heroes and soldiers the server sent at login (100_009).
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
            server.monsters.Add(new Servers.GameServer.Monster { mid = 91, refId = 2, x = 205, y = 202 });
            server.player(uid).marchSpeed = 5000;
            GUIWndMain.instance.GoToMainCity(false, true, false);
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(tile)));
            Engine.Run(0.5f);
            Assert.Equal(MapObjectElement.Monster, Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(tile).mapObjectElement);

            GUIWndMobInfo.instance.load(null);
            Engine.Tick(0.1f);
            _tapTile(tile);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_MobInfo/btnAttack"));
            Engine.Tick(0.1f);
            Assert.True(GUIWndTeamExpedition.instance.isShow);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_TeamExpedition/btnBattle"));
            Assert.True(_runUntil(() => 1 == server.marches.Count));
            Servers.GameServer.March march = server.marches.Single();
            Assert.Equal((uid, 0, 205, 202), (march.uid, march.teamId, march.targetX, march.targetY));

            Assert.True(_runUntil(() => MarchingStatus.Marching == team.MarchingStatu));
            MarchingPathMono line = UnityEngine.Object.FindObjectsOfType<MarchingPathMono>().Single(m => m.gameObject.activeInHierarchy);
            Assert.Equal(205, line.MarchPathInfo.targetX);

            // Issue 13: the march arrives (the host's clock moves it on), the fight of the team and the monster comes as a
            // report mail (100_017) and the team goes back home; the report's record, as ReadMail brings it, replays to
            // the recorded end.
            Engine.AddSceneComponent(new GameObject("GameServerClock"), typeof(Host.StandIns.GameServerClock));
            server.fight = Host.StandIns.fight;
            Assert.True(_runUntil(() => MarchingStatus.BackCity == team.MarchingStatu, 15f), "arrived and back on the way");
            Servers.GameServer.Mail mail = server.player(uid).mails.Single();
            Assert.True(_runUntil(() => Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(mail.id)));
            Assert.True(_runUntil(() => team.IsMarchingFree(), 15f), "home");
            MailInfo report = Singleton<MailMgr>.instance.mailInfoDic[mail.id];
            BattleRecord record = null;
            Singleton<MailMgr>.instance.RequestMailDetails(report, _m => Singleton<MailMgr>.instance.GetBattleRePlay(report.detailsID, _r => record = _r));
            Assert.True(_runUntil(() => null != record));
            Engine.AddSceneComponent(new GameObject("BattleController"), typeof(BattleControllerMono));
            new ReplayBattleStage(record).enterStage();
            Assert.True(_runUntil(() => GUIWndReplaySettlement.instance.isShow, 120f), "the replay's end");
            Assert.Equal(record.Head.Victory, BattleControllerMono.Instance.CurrentBattle.Contexts.logic.battleState.Victory);
            Assert.Equal(record.Head.Victory, !server.monsters.Any(m => 91 == m.mid));
            Assert.Empty(Engine.Exceptions);
        }

        // Job 19: the HUD's rank button opens the leaderboard with the server's rows (007_004); a server broadcast
        // (100_047) reaches the HUD's chat strip; a new mail's notice (100_017) counts on the HUD's mail button.
        [Fact]
        public void LeaderboardChatAndMailReachTheHud()
        {
            const long uid = 72003;
            Servers.GameServer server = _enterMainStage(uid);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_Main/btnRankSystem"));
            Assert.True(_runUntil(() => UnityEngine.UI.TextScreen.Render().Contains("Win_LeaderBoard/LeaderBoardGridMono/itemTemplate0/txtName: Lord72003")));
            Assert.Contains("7_4", server.requests);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_LeaderBoard/btnClose"));

            Assert.True(server.pushMarquee(uid, 0, "Server restarts at noon"));
            Assert.True(_runUntil(() => UnityEngine.UI.TextScreen.Render().Contains("monoMainChat/txtChatList: Server restarts at noon")));
            int unread = Singleton<MailMgr>.instance.unReadNum + 1;
            Assert.True(server.push(uid, 100, 17, new Servers.GameServer.Pack().putLong(501).putInt(1)));
            Assert.True(_runUntil(() => UnityEngine.UI.TextScreen.Render().Contains("Win_Main/txtMailRedDotNum: " + unread)));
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
