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
    /// Marching: a team sent on a march to a monster the server placed, its request, the server's answer
    /// and the march line; the fight's report mail replayed from the HUD; and the rules
    /// these rest on; a recruit sped up with an item.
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
            MainStage.leaveReplay();
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
            team.HeroList[0] = new TeamHeroInfo();
            team.SetMarchingStatus(MarchingStatus.None);
            GUIWndTeamExpedition.instance.hideWnd(null);
            GUIWndMobInfo.instance.hideWnd(null);
            MainStage.leave();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        // On the world map the server's monster (005_001) stands on drawn ground; a tap opens its info, attack
        // opens the expedition window, its march button (005_011 for team 1) sets the team marching and draws the
        // march line.
        [Fact]
        public void MonsterIsAttackedAndItsReportReplayedFromTheMail()
        {
            const long uid = 72001;
            Vector2 tile = new Vector2(205, 202);
            Singleton<CharacterMgr>.instance.Pos = new Vector2(200, 200);
            Servers.GameServer server = MainStage.enter(uid);
            // As the login server's basic info (001_001) sets it; this login goes straight to the game server.
            Singleton<WCGAccountMgr>.instance.UID = uid;
            Singleton<CharacterMgr>.instance.SetPlayerID();
            // Team 1 holds the heroes and soldiers the server sent at login (100_009).
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
            server.monsters.Add(new Servers.GameServer.Monster { mid = 91, refId = 2, x = 205, y = 202 });
            server.player(uid).marchSpeed = 5000;
            MainStage.click("Win_Main/btnMap");
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(tile)));
            Assert.True(_runUntil(() => null != Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(tile) && MapObjectElement.Monster == Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(tile).mapObjectElement));

            GUIWndMobInfo.instance.load(null);
            Engine.Tick(0.1f);
            MainStage.tapTile(tile);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_MobInfo/btnAttack"));
            Engine.Tick(0.1f);
            Assert.True(GUIWndTeamExpedition.instance.isShow);
            // The team editor, opened from the window and closed, leaves the monster's tile the target.
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_TeamExpedition/btnEdit"));
            Engine.Tick(0.1f);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_TeamEdit/btnClose"));
            Engine.Tick(0.1f);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_TeamExpedition/btnBattle"));
            Assert.True(_runUntil(() => MarchingStatus.Marching == team.MarchingStatu));
            MarchingPathMono line = UnityEngine.Object.FindObjectsOfType<MarchingPathMono>().Single(m => m.gameObject.activeInHierarchy);
            Assert.Equal((205, 202), (line.MarchPathInfo.targetX, line.MarchPathInfo.targetY));

            // The march arrives (the host's clock moves it on), the fight of the team and the monster comes as a report
            // mail (100_017) and the team goes back home.
            Engine.AddSceneComponent(new GameObject("GameServerClock"), typeof(Host.StandIns.GameServerClock));
            server.fight = Host.StandIns.fight;
            Assert.True(_runUntil(() => MarchingStatus.BackCity == team.MarchingStatu, 15f), "arrived and back on the way");
            Servers.GameServer.Mail mail = server.player(uid).mails.Single();
            Assert.True(_runUntil(() => Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(mail.id)));
            Assert.True(_runUntil(() => team.IsMarchingFree(), 15f), "home");

            // The report opens from the HUD through the mail list: ReadMail brings its details and record and turns it read.
            // A beaten monster has left the map. Back in the city, the report opens again.
            MailInfo report = Singleton<MailMgr>.instance.mailInfoDic[mail.id];
            MainStage.openMail(mail.id);
            Assert.True(_runUntil(() => GUIWndMailBattleRecord.instance.isShow && report.isRead));
            BattleRecord record = Singleton<MailMgr>.instance.battleRecordDic[report.detailsID];
            Assert.True(_runUntil(() => record.Head.Victory != Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(tile)));
            MainStage.click("Win_MailBattleRecord/btnClose");
            MainStage.click("Win_MailList/btnClose");
            MainStage.click("Win_Main/btnCity");
            Assert.True(_runUntil(() => SLGUIViewType.MAINCITY == WCGGUISceneMain.instance.viewType && !WCGPUIAddSceneLoading.instance.isEntered));
            MainStage.openMail(mail.id);
            Assert.True(GUIWndMailBattleRecord.instance.isShow);

            // Its replay button plays the record in the replay stage, in the view: a card for each attacking hero, each
            // hero's soldiers (its army row's count), hurt tips as blows land; skip runs the rest to the record's end.
            Engine.AddSceneComponent(new GameObject("BattleController"), typeof(BattleControllerMono));
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_MailBattleRecord/btnRePlay"));
            Assert.Equal(SLGStageType.BATTLEREPLAY, _NORRADORBasicGameStage.curWCGGameStageType);
            LogicContext logic = BattleControllerMono.Instance.CurrentBattle.Contexts.logic;
            Assert.True(_runUntil(() => logic.hasBattleState && logic.battleState.BattleState == BattleState.Doing, 30f));
            Assert.Contains("Win_Battle/heroItemList2/sldHp", UnityEngine.UI.TextScreen.Render());
            Assert.Equal(18, logic.GetEntitiesWithActorInstanceComp(Comp.Attacker).Count(e => e.actorType.Value == EnumActorType.NORMAL));
            Assert.True(_runUntil(() => UnityEngine.UI.TextScreen.Render().Contains("Win_Blood/hurtTip_Attack: "), 30f), "a hurt tip");
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_Battle/btnSkip"));
            Assert.True(_runUntil(() => GUIWndReplaySettlement.instance.isShow, 10f), "the replay's end");
            Assert.Equal(record.Head.Victory, logic.battleState.Victory);
            // The view's soldiers fall the frame after their hero (a record fought without a view has none).
            Assert.InRange((int)logic.time.FrameCount, record.Head.TotalFrameCount, record.Head.TotalFrameCount + 1);
            foreach (var final in record.FinalActors)
            {
                var e = logic.GetEntityWithActorInstanceInstanceId(final.ActorSid);
                Assert.Equal(final.RemainingSoldier, e == null || e.isActorDead ? 0 : (int)(e.actorHp.Hp / e.actorInstance.Properties.SoldierHp));
            }

            // The settlement's quit goes back to the main stage with the report open again; closing it shows the list.
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_ReplaySettlement/btnQuit"));
            Assert.True(_runUntil(() => GUIWndMain.instance.isShow && GUIWndMailBattleRecord.instance.isShow, 10f));
            Assert.Equal(SLGStageType.MAIN, _NORRADORBasicGameStage.curWCGGameStageType);
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_MailBattleRecord/btnClose"));
            Assert.True(GUIWndMailList.instance.isShow);
            Assert.Empty(Engine.Exceptions);
        }

        // While a recruit runs, recruiting again offers the speed-up window; its item (006_001) brings the
        // recruit's end nearer by the item's time, so the barracks is done long before the recruit's own time.
        [Fact]
        public void RecruitSpeedUpItemEndsTheRecruitSooner()
        {
            MainStage.enter(72002);
            ArmyBuildingModel barracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            MainStage.click("Win_Main/btnArmyBuilding");
            MainStage.click("Win_SoliderManage/itemTemplate(Clone)/btnSelect");
            MainStage.click("Win_SoliderInfo/doneBtn");
            Assert.True(_runUntil(() => barracks.ManageTime > 30));
            MainStage.click("Win_SoliderManage/itemTemplate(Clone)/btnSelect");
            MainStage.click("Win_SoliderInfo/doneBtn");
            MainStage.click("Win_GeneralConfirm/btnSure");
            MainStage.click("Win_SpeedUpItemUse/addBtn");
            MainStage.click("Win_SpeedUpItemUse/speedBtn");
            Assert.True(_runUntil(() => ArmyBuildingState.None == barracks.BuildingState));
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
