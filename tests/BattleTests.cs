/*
 * Battles are built through BattleController after a one-time initialisation of the battle
 * assembly's load methods and the reference tables, then driven by Update: Update(true) runs a
 * fight through to its end in one call, while Update(false) steps a single frame. Helpers create
 * the tutorial fight with a chosen seed, step until it is fighting, or step a set number of
 * frames. Tests set up their cases by writing entity components directly, and they reach one
 * non-public effect method by reflection. Every test ends with DestroyBattle.
 */
using System.Linq;
using SLGBattle;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace Tests
{
    // The battle as the game runs it: the tutorial fight of two monster teams (GuideBattleStage's
    // CreateGuildBattle), fought headless to its end and recorded; then a few of its rules. (A record is
    // replayed only in its stage, with the view: BattleViewTests.)
    public class BattleTests
    {
        /// <summary>
        /// The lock and the static flag make the load methods and the table load run once per
        /// process, and only the first caller does the work.
        /// </summary>
        static readonly object _g_lock = new object();
        static bool _g_inited;

        static void init()
        {
            lock (_g_lock)
            {
                if (!_g_inited)
                {
                    Engine.RunInitializeOnLoadMethods(typeof(BattleController).Assembly);
                    CLRefDataModule.Init(null);
                    _g_inited = true;
                }
            }
        }

        /// <summary>
        /// The seed goes into the battle and comes back in the record's head, which the first test
        /// checks with 7.
        /// </summary>
        static BattleController tutorialBattle(int _seed)
        {
            init();
            var battle = new BattleController();
            battle.CreateGuildBattle(GeneralTable.Instance.TutorialAllyTeam, GeneralTable.Instance.TutorialEnemyTeam, false, _seed);
            return battle;
        }

        // Steps frames (as BattleControllerMono does each 0.033 s) until the fight has begun and AI thinks.
        static void startFight(BattleController _battle)
        {
            // At most 100 frames are stepped, so a fight that never begins fails the assert below
            // instead of looping forever.
            for (int i = 0; i < 100 && _battle.Contexts.logic.battleState.BattleState != BattleState.Doing; i++)
            {
                _battle.Update(false);
            }
            Assert.Equal(BattleState.Doing, _battle.Contexts.logic.battleState.BattleState);
        }

        /// <summary>
        /// Each Update(false) is one frame, so _n is a frame count and not a time.
        /// </summary>
        static void steps(BattleController _battle, int _n)
        {
            for (int i = 0; i < _n; i++)
            {
                _battle.Update(false);
            }
        }

        [Fact]
        public void TutorialBattleIsFoughtToVictoryAndRecorded()
        {
            var battle = tutorialBattle(7);
            // Update(true) runs the fight through to its end in one call, so IsOver already holds
            // on the next line.
            battle.Update(true);

            Assert.True(battle.IsOver);
            var record = battle.Contexts.meta.replayData.RecordData;
            Assert.True(record.Head.Victory);
            Assert.Equal(7, record.Head.RandomSeed);
            Assert.Equal(5, record.FinalActors.Count);
            // Victory here means every defender's soldiers are gone, while at least one attacker
            // keeps soldiers and has dealt damage.
            Assert.All(record.FinalActors.Where(a => a.Comp == Comp.Defender), a => Assert.Equal(0, a.RemainingSoldier));
            Assert.Contains(record.FinalActors, a => a.Comp == Comp.Attacker && a.RemainingSoldier > 0 && a.ExportDamage > 0);
            // Auto fight (on in a battle without a view) cast a hero skill and the attacker's player skill.
            Assert.Contains(record.Data, d => d.ComponentType == "CastSkillCommand");
            Assert.Contains(record.Data, d => d.ComponentType == "PlayerSkillCommand");
            battle.DestroyBattle();
        }

        // A monster row as a caller-built battle list holds it (what BattleController does for levels).
        static ActorCreateInfo monster(SLGBattle.Services _s, int _monsterId, TSVector2 _pos, Comp _comp, int _battleground, int _index)
        {
            // The monster row's hero and soldier stats are copied field by field, and full hp is
            // derived from them below.
            var m = MonsterTable.MonstersByKey(_monsterId);
            var p = new ActorProperties();
            p.ActiveSkillID = m.ActiveSkillId; p.MoveSpeed = m.MoveSpeed; p.Troops = m.Troops; p.MaxTroops = m.Troops;
            p.HeroPhyAtk = m.HeroPhyAtk; p.HeroMagAtk = m.HeroMagAtk; p.HeroPhyDef = m.HeroPhyDef; p.HeroMagDef = m.HeroMagDef;
            p.Strength = m.Strength; p.Intellect = m.Intellect; p.Physique = m.Physique; p.SoldierHp = m.SoldierHp;
            p.SoldierPhyAtk = m.SoldierPhyAtk; p.SoldierMagAtk = m.SoldierMagAtk; p.SoldierPhyDef = m.SoldierPhyDef; p.SoldierMagDef = m.SoldierMagDef;
            // Hp is troops times soldier hp: for example, 10 troops of 50 hp each start with 1000
            // hp.
            p.Hp = p.Troops * p.SoldierHp;
            ActorCreateInfo a;
            // Each actor takes a fresh sid from the services, so the same monster id can be added
            // twice without a clash.
            a.ActorSid = _s.BattleUtils.GetNewActorSid(); a.ActorRefId = m.ActorId; a.BirthPos = _pos; a.Comp = _comp; a.ArmyRefID = m.ArmyActorId;
            a.BattlegroundID = _battleground; a.TeamIndex = _index; a.OwnerID = 0; a.ActorPropertie = p;
            return a;
        }

        [Fact]
        public void AttackersMarchToTheNextWaveAfterTheFirstFalls()
        {
            init();
            var battle = new BattleController();
            var services = new SLGBattle.Services(battle.Contexts, 3);
            var list = new System.Collections.Generic.List<ActorCreateInfo>();
            // Five attackers take the team positions in index order; the two defenders stand on
            // battlegrounds 1 and 2, one wave each.
            int[] mine = { 201, 202, 203, 101, 102 };
            for (int i = 0; i < mine.Length; i++)
            {
                list.Add(monster(services, mine[i], DMBattleConstant.MyTeamToBattlePos[i], Comp.Attacker, 0, i));
            }
            list.Add(monster(services, 101, DMBattleConstant.EnemyBattlePos[0][0], Comp.Defender, 1, 0));
            list.Add(monster(services, 103, DMBattleConstant.EnemyBattlePos[1][0], Comp.Defender, 2, 0));
            battle.CreateBattle(2, false, 3, 2, services, list, new PlayrerBattleInfo(), new PlayrerBattleInfo(), EnumBattleType.ATTACKNPC);

            var logic = battle.Contexts.logic;
            bool prepared = false;
            // The preparation flag is ORed on every frame because the pause between waves is over
            // long before the fight ends; 4000 frames bound the run.
            for (int i = 0; i < 4000 && !battle.IsOver; i++)
            {
                battle.Update(false);
                prepared |= logic.prepareState.IsPrepare;
            }
            Assert.True(prepared);
            // Battleground 2 is the second wave's field, so the attackers moved on after the first
            // defender fell.
            Assert.Equal(2, logic.battleGroundState.CurBattleGround);
            Assert.True(battle.IsOver);
            Assert.True(logic.battleState.Victory);
            // The survivors stand on the second wave's field.
            Assert.All(battle.Contexts.logic.GetEntitiesWithActorInstanceComp(Comp.Attacker).Where(e => !e.isActorDead),
                e => Assert.True(e.position.value.y > DMBattleConstant.FirstEnemyLine + 10));
            battle.DestroyBattle();
        }

        [Fact]
        public void SkillBonusCountsOnlyForSkillHitsAndDefenceLowersDamage()
        {
            var battle = tutorialBattle(3);
            startFight(battle);
            var ctx = battle.Contexts;
            var utils = battle.Services.BattleUtils;
            // These are instance ids in the tutorial fight, the same ids the stun and buff tests
            // look up.
            uint attacker = 1, defender = 4;

            FP normal = utils.CalculateHarmValue(ctx, attacker, defender, EWCGDmgType.PHYS, false);
            FP skill = utils.CalculateHarmValue(ctx, attacker, defender, EWCGDmgType.PHYS, true);
            Assert.True(normal > 0);
            // With no skill damage bonus set, a skill hit and a normal hit deal the same damage.
            Assert.Equal(normal, skill);

            var bonus = ctx.logic.GetEntityWithBuffProperties(attacker).buffProperties.BuffActorProperties;
            // A 0.5 bonus should make a skill hit 1.5 times a normal one, for example 100 becoming
            // 150, and the check allows 0.01 for fixed-point rounding.
            bonus.SkillDmgBounus = (FP)0.5f;
            FP boosted = utils.CalculateHarmValue(ctx, attacker, defender, EWCGDmgType.PHYS, true);
            // The bonus must leave normal hits unchanged.
            Assert.Equal(normal, utils.CalculateHarmValue(ctx, attacker, defender, EWCGDmgType.PHYS, false));
            Assert.True(FP.Abs(boosted - normal * (FP)1.5f) < (FP)0.01f);

            // Raising only the defender's physical defence must lower the normal damage.
            ctx.logic.GetEntityWithBuffProperties(defender).buffProperties.BuffActorProperties.HeroPhyDef = 1000;
            Assert.True(utils.CalculateHarmValue(ctx, attacker, defender, EWCGDmgType.PHYS, false) < normal);
            battle.DestroyBattle();
        }

        [Fact]
        public void StunBuffHoldsTheHeroUntilItsTimeRunsOut()
        {
            var battle = tutorialBattle(5);
            startFight(battle);
            var ctx = battle.Contexts;
            var caster = ctx.logic.GetEntityWithActorInstanceInstanceId(1);
            var target = ctx.logic.GetEntityWithActorInstanceInstanceId(4);
            // Effect 110012 adds buff 1001 (stun, 2 s) at even odds.
            for (int i = 0; i < 20 && !target.buffManage.BuffDic.ContainsKey(1001); i++)
            {
                // At even odds, 20 tries all failing has a chance of about one in a million, so
                // the buff is in place before the assert below.
                battle.Services.SkillUtils.HandleDealBUlletEffect(ctx, 11011, caster, target, 110012, EWCGSpecialHurtTipType.Skill, true);
            }
            Assert.True(target.buffManage.BuffDic.ContainsKey(1001));
            // One frame lets the buff put the target into the CONTROL state.
            steps(battle, 1);
            Assert.Equal(SLGGame.ESLGActorState.CONTROL, target.actorState.ActorState);
            Assert.False(battle.Services.SkillUtils.IsHeroStatusCanThink(target));

            // 70 frames, about 2.3 s at 0.033 s a frame, outlast the 2 s stun, so the buff is
            // removed and the state is released.
            steps(battle, 70);
            Assert.False(target.buffManage.BuffDic.ContainsKey(1001));
            Assert.NotEqual(SLGGame.ESLGActorState.CONTROL, target.actorState.ActorState);
            battle.DestroyBattle();
        }

        // A Compare buff (1003) added again is refreshed only by a duration at least the time it has left: 9 s left
        // of 10 s, a 5 s one leaves it, a 9 s one restarts it.
        [Fact]
        public void CompareBuffIsRefreshedOnlyByOneLastingAsLongAsItsTimeLeft()
        {
            var battle = tutorialBattle(5);
            startFight(battle);
            var ctx = battle.Contexts;
            var caster = ctx.logic.GetEntityWithActorInstanceInstanceId(1);
            var target = ctx.logic.GetEntityWithActorInstanceInstanceId(4);
            var buffs = ctx.logic.GetEntityWithBuffManage(4).buffManage.BuffDic;
            // DoDefiniteEffect is non-public, so it is taken by reflection and invoked with the
            // argument array built in addFor.
            var add = typeof(SkillUtils).GetMethod("DoDefiniteEffect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            FP now = ctx.logic.time.Time;
            // The buff is preset as started 1 s ago with a 10 s duration, which leaves 9 s.
            buffs[1003] = new BuffInfo { StartTime = now - 1, DurationTime = 10 };
            System.Action<int> addFor = _seconds => add.Invoke(battle.Services.SkillUtils, new object[] { ctx, 11011, new WCGEffectAddBuff { BuffID = 1003, BuffTime = _seconds }, caster, target, target, default(Effect), EWCGSpecialHurtTipType.Skill, true });
            // Because 5 s is less than the 9 s left, neither the start nor the duration changes.
            addFor(5);
            Assert.Equal(now - 1, buffs[1003].StartTime);
            Assert.Equal((FP)10, buffs[1003].DurationTime);
            // Because 9 s is at least the 9 s left, the buff restarts now and takes the new
            // duration.
            addFor(9);
            Assert.Equal(now, buffs[1003].StartTime);
            Assert.Equal((FP)9, buffs[1003].DurationTime);
            battle.DestroyBattle();
        }

        [Fact]
        public void InputCastsHeroSkillSetsSpeedAutoPauseAndSkip()
        {
            var battle = tutorialBattle(9);
            startFight(battle);
            var ctx = battle.Contexts;
            var input = battle.Services.inputService;

            // Turning auto fight off means the only hero cast comes from the input below, and
            // Single at the record lookup would throw if there were two.
            input.OnAutoFightChg(false);
            Assert.False(ctx.logic.autoFight.IsAutoFight);

            // Speed 0 stops the battle clock; speed 2 runs it again.
            input.OnTimeScaleChange(0);
            FP time = ctx.logic.time.Time;
            steps(battle, 10);
            Assert.Equal(time, ctx.logic.time.Time);
            input.OnTimeScaleChange(2);
            // The speed passed to the input becomes the controller's TimeScale.
            Assert.Equal(2f, battle.TimeScale);
            steps(battle, 10);
            Assert.True(ctx.logic.time.Time > time);

            // Pausing stops the battle; resuming goes on.
            battle.IsPause = true;
            steps(battle, 1);
            Assert.Equal(BattleState.Stopping, ctx.logic.battleState.BattleState);
            time = ctx.logic.time.Time;
            steps(battle, 5);
            Assert.Equal(time, ctx.logic.time.Time);
            battle.IsPause = false;
            steps(battle, 1);
            Assert.Equal(BattleState.Doing, ctx.logic.battleState.BattleState);

            // A hero with full anger casts its active skill on the input and the command is recorded.
            var hero = ctx.logic.GetEntityWithActorInstanceInstanceId(1);
            // A full anger bar and the release switch are both needed for the input to cast.
            hero.ReplaceActorSp(GeneralTable.Instance.HeroAngerMaxValue);
            ctx.logic.ReplaceSkillReleaseSwitch(true);
            input.OnCastHeroSkill(1);
            steps(battle, 1);
            // The cast spends the whole anger bar, leaving it at zero.
            Assert.Equal(0, (int)hero.actorSp.Sp);
            Assert.Equal(HeroSkillState.HeroSkillStart, ctx.logic.heroSkillState.HeroSkillStatus);
            var cast = ctx.meta.replayData.RecordData.Data.Single(d => d.ComponentType == "CastSkillCommand");
            // The command is recorded with the frame it was cast on, which is the current frame
            // after one step.
            Assert.Equal((int)ctx.logic.time.FrameCount, cast.FrameCount);
            // ComponentInfo is the command serialised as JSON, so it holds the caster's instance
            // id.
            Assert.Contains("\"ActorInstanceId\":1", cast.ComponentInfo);

            // Skip runs the rest of the battle at once.
            battle.SkipBattle();
            Assert.True(battle.IsSkip);
            // Passing IsSkip makes this one call run the rest of the fight, as Update(true) does
            // in the first test.
            battle.Update(battle.IsSkip);
            Assert.True(battle.IsOver);
            battle.DestroyBattle();
        }
    }
}
