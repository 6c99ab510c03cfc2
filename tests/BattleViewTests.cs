using System;
using System.Linq;
using GarvaFen;
using SLGBattle;
using SLGBattle.View;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// The rules of a battle stage's view (a mail's replay played to its end: MarchMailTests): the life bar,
    /// the soldiers a hero's hp band takes and the pause.
    /// </summary>
    [Collection("Engine")]
    public class BattleViewTests : IDisposable
    {
        static bool _g_tables;

        // The first scene's main object (the UI root's owner), as the engine's scene would hold it.
        public class SceneMain : _AALMonoMain
        {
            public override void onClientScreenOnSize(int _newWidth, int _newHeight) { }
            protected override void _onALGUICatchMouse() { }
            protected override void _dealMouseActionWhenALGUIDidNotCatchMouse() { }
            protected override void _onStart() { }
            protected override void _onPreGuiUpdate() { }
            protected override void _onUpdate() { }
        }

        public BattleViewTests()
        {
            Engine.Reset();
            if (!_g_tables)
            {
                _g_tables = true;
                Engine.RunInitializeOnLoadMethods(typeof(BattleController).Assembly);
                CLRefDataModule.Init(null);
            }
            if (null == _AALMonoMain.instance)
            {
                Engine.AddSceneComponent(new GameObject("Main"), typeof(SceneMain));
            }
            WCGCameraController.instance.setControlCamera(new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>());
            Engine.AddSceneComponent(new GameObject("BattleController"), typeof(BattleControllerMono));
            // The common settings (the main stage's camera and scene) are loaded at start by GameInitJob.
            SLGGameCommonInfo.instance.init(null);
            Singleton<SettingMgr>.instance.battleSpeed = 2f;
        }

        // A test leaves its battle stage as the game's Quit buttons do (to the main stage), so the
        // battle, its scene and its windows are let go before the engine's objects are.
        public void Dispose()
        {
            if (ALGameStageCore.instance.curGameStage is _ASLGStageBattle)
            {
                WCGGStageMain.instance.enterStage();
            }
            Time.timeScale = 1f;
            Engine.Reset();
        }

        /// <summary>A tutorial battle fought without a view, as the server's mail would bring it back.</summary>
        static BattleRecord _record()
        {
            BattleController battle = new BattleController();
            battle.CreateGuildBattle(GeneralTable.Instance.TutorialAllyTeam, GeneralTable.Instance.TutorialEnemyTeam, false, 7);
            battle.Update(true);
            return battle.Contexts.meta.replayData.RecordData;
        }

        static bool _runUntil(Func<bool> _cond, float _seconds)
        {
            for (float t = 0f; t < _seconds; t += 0.05f)
            {
                if (_cond())
                {
                    return true;
                }
                Engine.Tick(0.05f);
            }
            return _cond();
        }

        static LogicContext logic
        {
            get { return BattleControllerMono.Instance.CurrentBattle.Contexts.logic; }
        }

        static bool doing
        {
            get { return logic.hasBattleState && logic.battleState.BattleState == BattleState.Doing; }
        }

        // The bar shows hp over full hp, and a shield on top of it: 800 of 1000 hp with a 500 shield fills
        // hp 0.8, the whole bar, and 0.3 past it.
        [Fact]
        public void LifeBarShowsHpAndShieldOverflow()
        {
            new ReplayBattleStage(_record()).enterStage();
            Assert.True(_runUntil(() => doing, 30f));
            LogicEntity hero = null;
            foreach (LogicEntity e in logic.GetEntitiesWithActorType(EnumActorType.HERO))
            {
                if (!e.isActorDead && e.actorInstance.BattlegroundID <= 1)
                {
                    hero = e;
                    break;
                }
            }
            Assert.NotNull(hero);
            hero.actorInstance.Properties.Hp = 1000;
            hero.ReplaceActorHp(800);
            if (!hero.hasShieldManage)
            {
                hero.AddShieldManage(hero.actorInstance.InstanceId, new System.Collections.Generic.List<ShieldInfo>());
            }
            hero.shieldManage.ShieldInfoList.Clear();
            ShieldInfo shield = new ShieldInfo();
            shield.ShieldVale = 500;
            hero.shieldManage.ShieldInfoList.Add(shield);
            BattleControllerMono.Instance.CurrentBattle.Contexts.meta.service.I.gameViewService.UpdateActorHp(hero, hero.actorHp.Hp);

            WCGGGUIMonoBloodBar bar = null;
            foreach (WCGGGUIMonoBloodBar b in WCGGGUIWndBlood.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBloodBar>())
            {
                if (Math.Abs(b.sldHp.value - 0.8f) < 0.001f)
                {
                    bar = b;
                }
            }
            Assert.NotNull(bar);
            Assert.Equal(1f, bar.sldShield.value, 3);
            Assert.Equal(0.3f, bar.sldOverflow.value, 3);
        }

        // A hero's hp band takes its share of the hero's soldiers: at 0.7 of full hp (the band losing 0.25)
        // 6 soldiers lose 1 and 5 stay.
        [Fact]
        public void AHerosHpBandTakesItsShareOfItsSoldiers()
        {
            new ReplayBattleStage(_record()).enterStage();
            Assert.True(_runUntil(() => doing && !logic.prepareState.IsPrepare, 30f));
            LogicEntity hero = logic.GetEntitiesWithActorType(EnumActorType.HERO).First(e => !e.isActorDead && e.hasSubordinate && 6 == e.subordinate.ArmySidList.Count);
            hero.ReplaceActorHp(hero.actorInstance.Properties.Hp * 0.7f);
            foreach (IActorHpListener listener in logic.battleEntity.actorHpListener.value.ToList())
            {
                listener.OnActorHp(hero, hero.actorHp.Hp);
            }
            Assert.Equal(5, hero.subordinate.ArmySidList.Count);
        }

        // A second hero's skill cast while the first's is still shown: the first's end (1.7 s after its cast) leaves
        // the second shown, its mask up, until the second's own end.
        [Fact]
        public void AHeroSkillCastOverAnotherIsShownToItsOwnEnd()
        {
            new ReplayBattleStage(_record()).enterStage();
            Assert.True(_runUntil(() => doing && !logic.prepareState.IsPrepare, 30f));
            Contexts contexts = BattleControllerMono.Instance.CurrentBattle.Contexts;
            var views = (System.Collections.Generic.Dictionary<uint, ActorViewObj>)typeof(UnityGameView).GetField("actorViewDic", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(contexts.meta.service.I.gameViewService);
            LogicEntity[] heroes = logic.GetEntitiesWithActorType(EnumActorType.HERO).Where(e => !e.isActorDead && e.hasActorSp && views.ContainsKey(e.actorInstance.InstanceId)).Take(2).ToArray();
            Assert.Equal(2, heroes.Length);
            GameObject mask = BattleControllerMono.Instance.maskPlane;
            float start = Time.realtimeSinceStartup;
            logic.ReplaceSkillReleaseSwitch(true);
            foreach (LogicEntity hero in heroes)
            {
                hero.ReplaceActorSp(GeneralTable.Instance.HeroAngerMaxValue);
                contexts.meta.service.I.inputService.OnCastHeroSkill(hero.actorInstance.InstanceId);
                Assert.True(_runUntil(() => hero.actorInstance.InstanceId == logic.heroSkillState.HeroInstanceID && mask.activeSelf && Time.timeScale > 0f, 2f));
            }
            _runUntil(() => Time.realtimeSinceStartup - start > 1.8f, 2f);
            Assert.True(mask.activeSelf);
            Assert.True(_runUntil(() => !mask.activeSelf, 2f));
        }

        // Pause stops the battle's time and the engine's; back resumes at the chosen speed (2x here).
        [Fact]
        public void PauseFreezesAndBackResumesAtTheChosenSpeed()
        {
            new ReplayBattleStage(_record()).enterStage();
            Assert.True(_runUntil(() => doing, 30f));
            Assert.True(TextScreen.Click("Win_Battle/btnPause"));
            Assert.True(GUIWndBattlePause.instance.isShow);
            Assert.Equal(0f, Time.timeScale);
            float frame = logic.time.FrameCount.AsFloat();
            Assert.False(_runUntil(() => logic.time.FrameCount.AsFloat() != frame, 1f));

            Assert.True(TextScreen.Click("Win_BattlePause/btnBack"));
            Assert.False(GUIWndBattlePause.instance.isShow);
            Assert.Equal(2f, Time.timeScale);
            Assert.True(_runUntil(() => logic.time.FrameCount.AsFloat() > frame, 1f));
        }
    }
}
