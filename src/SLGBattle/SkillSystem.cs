/*
 * Runs active skills for the logic context. OnSkill, raised through the battle entity's skill
 * listener, stops the caster's movement and sets its ATTACK or SKILL state and facing; for heroes,
 * apparatus and towers it also applies the skill's active effects. Skill entities are mirrored
 * into _m_attackerHeroEntitys by group events. Each Execute spawns a skill's bullets once their
 * delay passes and queues skills whose caster is gone or whose Duration has run out; Cleanup then
 * removes their Skill component and idles the caster. When actor loading completes, birth skills
 * fire for heroes and apparatus.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGBattle
{
    using Entitas;
    using SLGGame;
    using SLGGame.RefData;

    public class SkillSystem : IExecuteSystem, ICleanupSystem, ISkillListener, IBattleProcesListener, ITearDownSystem, IInitializeSystem
    {
        private LogicContext _m_logicContext;
        private MetaContext _m_meta;

        private Contexts _m_contexts;
        private IGroup<LogicEntity> _m_skillEntityGroup;
        private List<LogicEntity> _m_DesSkillEntityList;
        /// <summary>
        /// Reused buffer for the targets of one bullet effect, cleared before each query.
        /// </summary>
        private List<uint> _m_bulletTargetList = new List<uint>();

        /// <summary>
        /// Kept in step with the Skill group through the added and removed events, and iterated by
        /// Execute.
        /// </summary>
        private List<LogicEntity> _m_attackerHeroEntitys;

        public SkillSystem(Contexts _contexts)
        {
            _m_DesSkillEntityList = new List<LogicEntity>();
            _m_attackerHeroEntitys = new List<LogicEntity>();
            _m_contexts = _contexts;
            _m_meta = _contexts.meta;
            _m_logicContext = _contexts.logic;
            _m_skillEntityGroup = _m_logicContext.GetGroup(LogicMatcher.Skill);
            // Adding or removing the Skill component raises these events, so removals in Cleanup
            // also drop entities from the mirrored list.
            _m_skillEntityGroup.OnEntityAdded += this.GroupChanged;
            _m_skillEntityGroup.OnEntityRemoved += this.RemovedGroupChange;
        }

        private void GroupChanged(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_attackerHeroEntitys.Add(entity);
        }

        private void RemovedGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_attackerHeroEntitys.Remove(entity); ;
        }

        public void Execute()
        {
            // Skills are not advanced once the battle is over.
            if (_m_contexts.logic.battleState.BattleState == BattleState.Over )
            {
                return;
            }
            if (_m_attackerHeroEntitys.Count <= 0)
            {
                return;
            }

            TrueSync.FP time = _m_logicContext.time.Time;
            for (int i = 0; i < _m_attackerHeroEntitys.Count; i++)
            {
                var skill = _m_attackerHeroEntitys[i].skill;
                var _atkerEntity = _m_logicContext.GetEntityWithActorInstanceInstanceId(skill.OwerInstanceId);
                var _targetEntity = _m_logicContext.GetEntityWithActorInstanceInstanceId(skill.TargetInstanceId);
                // A missing or dead caster, or a missing target, ends the skill; it is queued for
                // Cleanup instead of running.
                if (_atkerEntity == null || _atkerEntity.isActorDead || _targetEntity == null)
                {
                    //攻击者不存在，清理
                    _m_DesSkillEntityList.Add(_m_attackerHeroEntitys[i]);
                    continue;
                }

                // Time elapsed since the cast, on the logic clock that TimeSystem advances.
                TrueSync.FP passTime = time - skill.CastTime;

                // IsHited marks that bullets were already spawned, and a TargetInstanceId of 0
                // means no target, so bullets spawn at most once per skill.
                if (!skill.IsHited && skill.TargetInstanceId != 0)
                {
                    var skillEffect = SkillActiveEffectTable.SkillActiveEffectsByKey(skill.SkillLevelRef.Id);
                    // 有子弹ID,则生成子弹
                    if (skillEffect.BulletId != 0)
                    {
                        var bullet = BulletTable.BulletsByKey(skillEffect.BulletId);
                        // The table delay is scaled by 0.001 before comparing, e.g. 500 becomes
                        // 0.5 in the units of passTime.
                        if ( passTime > bullet.ActiveEffectDelayTime * 0.001f)
                        {
                            // Set before spawning so later frames do not spawn the same bullets
                            // again.
                            skill.IsHited = true;
                            //生成子弹
                            SkillCreateBullet(skillEffect.BulletId, skill, _atkerEntity, _targetEntity);
                        }
                    }
                }

                //技能持续时间已到
                if (skill.Duration > 0.001f && passTime > skill.Duration)
                {
                    // Only a Duration above 0.001 can expire here; shorter durations end through
                    // the missing-caster path.
                    _m_DesSkillEntityList.Add(_m_attackerHeroEntitys[i]);

                    continue;
                }
            }
        }

        public void Cleanup()
        {
            for (int i = _m_DesSkillEntityList.Count - 1; i >= 0; i--)
            {
                var skillEntity = _m_DesSkillEntityList[i];
                // The entity may already have lost its Skill component elsewhere, so it is
                // skipped.
                if (!skillEntity.hasSkill)
                {
                    continue;
                }
                var actorEntity = _m_logicContext.GetEntityWithActorInstanceInstanceId(skillEntity.skill.OwerInstanceId);
                //设置相应开始攻击者的状态
                if (actorEntity != null && !actorEntity.isActorDead)
                {
                    // A live caster returns to IDLE when its skill ends.
                    if (actorEntity.hasActorState && actorEntity.actorState.ActorState != ESLGActorState.IDLE)
                    {
                        actorEntity.ReplaceActorState(ESLGActorState.IDLE);
                    }
                }

                // Actor entities carrying a skill keep existing and only lose Skill; an entity
                // without ActorInstance is also destroyed.
                if (skillEntity.hasActorInstance)
                {
                    skillEntity.RemoveSkill();
                }
                else
                {
                    skillEntity.RemoveSkill();
                    skillEntity.Destroy();
                }
            }

            _m_DesSkillEntityList.Clear();
        }

        /// <summary>
        /// 生成子弹
        /// </summary>
        /// <param name="_bulletId"></param>
        /// <param name="_skill"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        private void SkillCreateBullet(int _bulletId, SkillComponent _skill, LogicEntity _caster, LogicEntity _target)
        {
            // For each active effect of the bullet, collects that effect's targets and creates one
            // bullet component per target, so a target found by several effects gets several
            // bullets.
            var bullet = BulletTable.BulletsByKey(_bulletId);
            if (bullet.ActiveEffectListLength > 0)
            {
                for (int i = 0; i < bullet.ActiveEffectListLength; i++)
                {
                    var _effect = EffectTable.EffectsByKey(bullet.ActiveEffectList(i));
                    _m_bulletTargetList.Clear();
                    _m_meta.service.I.SkillUtils.GetRangeActorList(_m_contexts, _caster, _target, _effect, ref _m_bulletTargetList);
                    for (int targetIndex = 0; targetIndex < _m_bulletTargetList.Count; targetIndex++)
                    {
                        _m_contexts.meta.service.I.BattleUtils.CreateBulletComponent(_m_logicContext, _skill.OwerInstanceId, _m_bulletTargetList[targetIndex], _bulletId, _skill.SkillLevelRef.Id, _skill.IsCastSkill);
                    }
                }
            }
        }

        public void OnSkill(LogicEntity entity, SkillLevelData SkillLevelRef, TrueSync.FP CastTime, TrueSync.FP Duration, TrueSync.FP HitDelay, bool IsHited, uint OwerInstanceId, uint TargetInstanceId, int BulletId, EWCGSpecialHurtTipType HurtType, bool _isCastSkill, TrueSync.TSVector Towards)
        {
            // Any exception is logged by message only, and changes made before it stay in place.
            try
            {
                var _actorEntity = _m_logicContext.GetEntityWithActorInstanceInstanceId(OwerInstanceId);
                // During the prepare phase the caster is not marked as fighting.
                if (!_m_logicContext.prepareState.IsPrepare)
                {
                    _actorEntity.isFighting = true;
                }
                if (_actorEntity.hasActorState)
                {
                    ESLGActorState _actorState = ESLGActorState.ATTACK;
                    // An ActionName of "skill" selects the SKILL state; every other action counts
                    // as ATTACK.
                    if (SkillLevelRef.ActionName == "skill")
                    {
                        _actorState = ESLGActorState.SKILL;
                    }
                    if (_actorEntity.actorState.ActorState != _actorState)
                    {
                        _actorEntity.ReplaceActorState(_actorState);
                    }
                }
                // Removes Move and MoveTarget so the caster stops its move while acting.
                if (_actorEntity.hasMove)
                {
                    _actorEntity.RemoveMove();
                }
                if (_actorEntity.hasMoveTarget)
                {
                    _actorEntity.RemoveMoveTarget();
                }
                _actorEntity.ReplaceDirection(Towards.x, Towards.y, Towards.z);
                switch (_actorEntity.actorInstance.ActorRef.ActorType)
                {
                    // NORMAL actors get no effects here; their damage comes through the bullets
                    // spawned in Execute.
                    case EnumActorType.NORMAL:
                        break;
                    case EnumActorType.HERO:
					case EnumActorType.APPARATUS:
                    case EnumActorType.TOWER:
                        var _target = _m_logicContext.GetEntityWithActorInstanceInstanceId(TargetInstanceId);
                        // Only a hero's normal attack, in a battle with no city wall, enables
                        // skill release and grants its attack reward skill.
                        if (_actorEntity.actorInstance.ActorRef.ActorType == EnumActorType.HERO &&
                            _m_logicContext.hasCityWall == false &&
                            SkillLevelRef.Id == _actorEntity.actorInstance.ActorLvlRef.AttackSkillId)
                        {
                            // 作用对象是英雄，无城墙，技能为普通攻击技能
                            if (_m_logicContext.prepareState.IsPrepare == false && _m_logicContext.skillReleaseSwitch.IsCanCastSkill == false)
                            {
                                // Outside the prepare phase, the first such attack turns skill
                                // casting on for the battle.
                                _m_logicContext.ReplaceSkillReleaseSwitch(true);
                            }
                            var skillLevelData = SkillLevelTable.SkillLevelsByKey(_actorEntity.actorInstance.ActorLvlRef.AttackGetAngerSkillId);
                            _m_meta.service.I.SkillUtils.TriggerEffect(_m_contexts, EnumSkillTriggerType.ATK_SUC, skillLevelData, _actorEntity, _target);
                            
                        }
                        // 主动技能效果
                        var skillEffcet = SkillActiveEffectTable.SkillActiveEffectsByKey(SkillLevelRef.Id);
                        // Applies the skill's active effects to the target using the table's
                        // ActiveEffectDelayTime.
                        _m_meta.service.I.SkillUtils.EffectDealEffectList(_m_contexts, _actorEntity, _target, skillEffcet, skillEffcet.ActiveEffectDelayTime, HurtType, _isCastSkill);
                        break;
                }
            }
            catch (System.Exception e)
            {
                Services.Debug.LogError(e.Message);
            }

        }

        public void OnBattleProces(LogicEntity entity, BattleProces BattleProceType)
        {
            // Only the ActorLoadingCompleted step triggers birth skills.
            if (BattleProceType != BattleProces.ActorLoadingCompleted)
                return;
            var heroes = _m_logicContext.GetEntitiesWithActorType(EnumActorType.HERO);
            foreach (var hero in heroes)
            {
                // A BirthSkillId of 0 means the actor has no birth skill.
                if (hero.actorInstance.ActorLvlRef.BirthSkillId == 0)
                    continue;

                var birthSkillLevelData = SkillLevelTable.SkillLevelsByKey(hero.actorInstance.ActorLvlRef.BirthSkillId);
                // Birth skills use the actor as both caster and target.
                _m_meta.service.I.SkillUtils.TriggerEffect(_m_contexts, EnumSkillTriggerType.BIRTH, birthSkillLevelData, hero, hero);
            }

            var apparatus = _m_logicContext.GetEntitiesWithActorType(EnumActorType.APPARATUS);
            foreach (var apparatu in apparatus)
            {
                if (apparatu.actorInstance.ActorLvlRef.BirthSkillId == 0)
                    continue;

                var birthSkillLevelData = SkillLevelTable.SkillLevelsByKey(apparatu.actorInstance.ActorLvlRef.BirthSkillId);
                _m_meta.service.I.SkillUtils.TriggerEffect(_m_contexts, EnumSkillTriggerType.BIRTH, birthSkillLevelData, apparatu, apparatu);
            }
        }

        /// <summary>
        /// Listeners are removed only if present, so TearDown works even if Initialize never ran.
        /// </summary>
        public void TearDown()
        {
            if (_m_logicContext.battleEntity.hasSkillListener)
            {
                _m_logicContext.battleEntity.RemoveSkillListener(this);
            }
            if (_m_logicContext.battleEntity.hasBattleProcesListener)
            {
                _m_logicContext.battleEntity.RemoveBattleProcesListener(this);
            }
        }

        public void Initialize()
        {
            _m_logicContext.battleEntity.AddSkillListener(this);
            _m_logicContext.battleEntity.AddBattleProcesListener(this);
        }
    }

}
