/*
 * Moves bullet entities each logic frame and resolves their hits for two flight types, a straight
 * line and a parabolic arc. Group add and remove events copy the BulletInstance group's membership
 * into a list, and Execute walks that list, first testing for a hit and then advancing the
 * position. Flight progress comes from logic time elapsed since creation multiplied by speed
 * scaled by 0.01, rather than being added up frame by frame. Bullets are not destroyed here
 * directly; they receive a zero-delay NeedDestroy component for the destroy system. When the
 * battle reaches Over, the state listener registered in Initialize flags every tracked bullet.
 */
using Entitas;
using SLGGame;
using SLGGame.RefData;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace SLGBattle
{
    /// <summary>
    /// 子弹运动system
    /// 只处理子弹的移动和命中
    /// </summary>
    public class BulletSystem : IExecuteSystem, IBattleStateListener, IInitializeSystem, ITearDownSystem
    {
        // 子弹所附带的系统
        private IGroup<LogicEntity> _m_bulletEntities;
        private LogicContext _m_logicContext;

        private MetaContext _m_Meta;

        private Contexts _m_Context;

        /// <summary>
        /// Vertical acceleration for the parabolic arc; being negative, it makes the gravity term
        /// lift the bullet above the straight line between its end points.
        /// </summary>
        private float _m_fGravity = -10f;

        private System.Collections.Generic.List<LogicEntity> _m_TempList = new System.Collections.Generic.List<LogicEntity>();

        /// <summary>
        /// Bullets currently in the BulletInstance group, kept in step by the two handlers below;
        /// Execute iterates this list rather than the group.
        /// </summary>
        private List<LogicEntity> _m_attackerHeroEntitys = new List<LogicEntity>();

        public BulletSystem(Contexts _contexts)
        {
            _m_Context = _contexts;
            _m_Meta = _contexts.meta;
            _m_logicContext = _contexts.logic;
            _m_bulletEntities = _contexts.logic.GetGroup(LogicMatcher.BulletInstance);
            // The event fires only for additions made after this subscription, so bullets already
            // in the group when the system is built do not enter the list.
            _m_bulletEntities.OnEntityAdded += GroupChanged;
            _m_bulletEntities.OnEntityRemoved += RemovedGroupChange;
        }

        private void GroupChanged(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_attackerHeroEntitys.Add(entity);
        }

        private void RemovedGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_attackerHeroEntitys.Remove(entity);
        }

        public void Initialize()
        {
            _m_Context.logic.battleEntity.AddBattleStateListener(this);
        }

        /// <summary>
        /// Unregisters the listener only while the battle entity still has a battle state, then
        /// unsubscribes both group handlers so the list stops following bullet changes.
        /// </summary>
        public void TearDown()
        {
            if (_m_Context.logic.battleEntity.hasBattleState)
            {
                _m_Context.logic.battleEntity.RemoveBattleStateListener();
            }
            _m_bulletEntities.OnEntityAdded -= GroupChanged;
            _m_bulletEntities.OnEntityRemoved -= RemovedGroupChange;
        }

        /// <summary>
        /// The hit is tested before the position update, so in any frame the hit check sees the end
        /// position that UpdateBulletPosition refreshed in the previous frame.
        /// </summary>
        public void Execute()
        {
            foreach (LogicEntity _target in _m_attackerHeroEntitys)
            {
                UpdateHit(_target);
                UpdateBulletPosition(_target);
            }
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            if (BattleState == BattleState.Over)
            {
                // Every tracked bullet is flagged for destruction; the list then shrinks through
                // RemovedGroupChange as the entities are actually destroyed.
                foreach (var bullet in _m_attackerHeroEntitys)
                {
                    DestroyBulletEnity(bullet);
                }
            }
        }

        /// <summary>
        /// Adds NeedDestroy with a delay of zero only once, so calling this again for the same
        /// bullet on a later frame has no further effect.
        /// </summary>
        private void DestroyBulletEnity(LogicEntity _bulletEntity)
        {
            if (!_bulletEntity.hasNeedDestroy)
                _bulletEntity.AddNeedDestroy(0);
        }

        /// <summary>
        /// Decides whether a bullet has reached its target and, for casters that are not NORMAL,
        /// applies the first active effect of the bullet's definition to the target. If the caster
        /// or the target can no longer be found by instance id, no hit is tested, but
        /// UpdateBulletPosition still moves the bullet and flags it on arrival.
        /// </summary>
        private void UpdateHit(LogicEntity _entity)
        {
            BulletInstanceComponent bullet = _entity.bulletInstance;
            FP dt = _m_logicContext.time.Time;
            LogicEntity attacker = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.CasterInstanceId);
            if (attacker == null)
            {
                return;
            }
            var target = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.InjuredInstanceId);
            if (target == null)
            {
                return;
            }

            switch (bullet.BulletRef.BulletType)
            {
                case EnumBulletType.PARABOLA:
                    {
                        // Travelled distance: for example, Speed 1000 gives 10 units per second,
                        // so 0.5 s after CreateTime the bullet has covered 5 units.
                        FP distance = (FP)(bullet.BulletRef.Speed * 0.01f) * (dt - bullet.CreateTime);
                        // Counting both radii makes the hit fire when the bodies touch: with 5
                        // units travelled and radii of 0.5 each, a bullet on a 6 unit path hits
                        // now.
                        if (distance + bullet.InjuredRadius + bullet.CasterRadius >= TSVector.Distance(bullet.EndPos, bullet.BeginPos))
                        {
                            this.DestroyBulletEnity(_entity);

                            // The bullet is already flagged before this check, so a NORMAL
                            // caster's bullet disappears on arrival without dealing any effect.
                            if (attacker.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
                                return;

                            // Reports the hit as a normal attack when the bullet's skill is the
                            // caster's attack skill for its level, and as a skill hit otherwise.
                            EWCGSpecialHurtTipType tipType = attacker.actorInstance.ActorLvlRef.AttackSkillId == bullet.SkillRefId ? EWCGSpecialHurtTipType.Attack : EWCGSpecialHurtTipType.Skill;
                            _m_Meta.service.I.SkillUtils.HandleDealBUlletEffect(_m_Context, bullet.SkillRefId, attacker, target, bullet.BulletRef.ActiveEffectList(0), tipType, bullet.IsCastSkill);
                        }
                    }
                    break;
                case EnumBulletType.LINE:
                    {
                        // Same distance rule as the arc, but the contact test uses the bullet's
                        // own radius in place of the caster radius.
                        var dis = (FP)(bullet.BulletRef.Speed * 0.01f) * (dt - bullet.CreateTime);
                        var leng = TSVector.Distance(bullet.EndPos, bullet.BeginPos);
                        //子弹图片至少和目标接触时判断命中
                        if (dis + bullet.InjuredRadius + bullet.BulletRadius >= leng)
                        {
                            DestroyBulletEnity(_entity);

                            //热兵器不能触发普通伤害
                            if (attacker.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
                            {
                                return;
                            }
                            EWCGSpecialHurtTipType tipType = attacker.actorInstance.ActorLvlRef.AttackSkillId == bullet.SkillRefId ?
                                EWCGSpecialHurtTipType.Attack : EWCGSpecialHurtTipType.Skill;

                            _m_Meta.service.I.SkillUtils.HandleDealBUlletEffect(_m_Context, bullet.SkillRefId, attacker, target, bullet.BulletRef.ActiveEffectList(0), tipType, bullet.IsCastSkill);
                            // A hit effect entity is spawned only when the bullet defines a
                            // nonzero hit effect id and the battle has a view; the arc branch
                            // spawns none.
                            if (bullet.BulletRef.HitSfxId != 0 && _m_logicContext.battle.HasView)
                            {
                         
                                LogicEntity temp = _m_logicContext.CreateEntity();
                                temp.AddSkillEffect(attacker.actorInstance.InstanceId,
                                    target.actorInstance.InstanceId,
                                    bullet.BulletRef.HitSfxId, false);  
                            }
                         
                        }
                    }
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Advances a bullet along its path from elapsed time. It re-aims EndPos at the target's
        /// current x and z while keeping the original height, and flags the bullet once the path is
        /// complete.
        /// </summary>
        private void UpdateBulletPosition(LogicEntity _entity)
        {
            BulletInstanceComponent bullet = _entity.bulletInstance;
            switch (bullet.BulletRef.BulletType)
            {
                case EnumBulletType.PARABOLA:
                    {
                        LogicEntity injured = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.InjuredInstanceId);

                        if (injured != null)
                        {
                            // EndPos is a field of the component, so setting it here also moves
                            // the end point that UpdateHit measures in the next frame.
                            bullet.EndPos.Set(injured.position.PosV3.x, bullet.EndPos.y, injured.position.PosV3.z);
                        }
                        TSVector vEnd = bullet.EndPos;//目标位置
                        TSVector vDest = vEnd - bullet.BeginPos;//方向

                        FP time = _m_logicContext.time.Time;//游戏时间
                        FP deltaTime = time - bullet.CreateTime;//相对出生时间

                        FP fSpeed = (FP)(bullet.BulletRef.Speed * 0.01f);
                        FP fDestHeight = vDest.y;//目标飞行高度
                        vDest.y = 0;//仅考虑水平方向距离
                        FP fDestDist = vDest.magnitude;
                        // A target directly above or below the start leaves no horizontal
                        // direction to normalise, so the bullet is left where it is.
                        if (0 == fDestDist)
                        {
                            return;
                        }
                        vDest = vDest / fDestDist;//方向向量       
                        // Flight time over the horizontal distance: for example, 20 units at 10
                        // units per second gives 2 s.
                        FP fPathTime = fDestDist / fSpeed;
                        if (0 == fPathTime)
                        {
                            return;
                        }
                        // A linear climb from the start height to the end height, plus
                        // 0.5·g·t·(t−T), which is zero at t = 0 and at t = T. With g = −10, T = 2
                        // and t = 1, it adds 5 units above the straight line.
                        FP fHeightOffset = (fDestHeight * deltaTime) / fPathTime + (FP)(0.5f * _m_fGravity) * deltaTime * (deltaTime - fPathTime);

                        //子弹位置=起始高度 + 高度偏移 + 子弹方向 * 子弹飞行距离                                    
                        TSVector prev = _entity.position.PosV3;
                        // Horizontal progress starts ahead of BeginPos by the caster radius plus a
                        // further 0.01.
                        TSVector newVal = bullet.BeginPos + vDest * (fSpeed * deltaTime + bullet.CasterRadius + (FP)0.01f);
                        newVal.y += fHeightOffset;
                        // When the bullet has not moved, the direction is left unchanged, because
                        // a zero displacement gives no heading.
                        if (newVal == prev)
                        {
                            this.SetBulletPos(_entity, newVal);
                        }
                        else
                        {
                            this.SetBulletPosAndRotation(_entity, newVal, (newVal - prev));
                        }

                        // The arc flags itself once its flight time has elapsed, whether or not
                        // UpdateHit found both actors.
                        if (deltaTime >= fPathTime)
                        {
                            this.DestroyBulletEnity(_entity);
                        }
                    }
                    break;
                case EnumBulletType.LINE:
                    {
                        //目标的位置可能存在更新
                        LogicEntity injured = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.InjuredInstanceId);

                        // If the target is gone, EndPos keeps its last value and the bullet
                        // finishes its flight there.
                        if (injured != null)
                        {
                            bullet.EndPos.Set(injured.position.PosV3.x, bullet.EndPos.y, injured.position.PosV3.z);
                        }
                        TSVector v3DestPos = bullet.EndPos;
                        var dis = (FP)(bullet.BulletRef.Speed * 0.01f) * (_m_logicContext.time.Time - bullet.CreateTime);
                        var leng = TSVector.Distance(v3DestPos, bullet.BeginPos);
                        // The interpolation factor counts the caster radius as already travelled:
                        // radius 1 plus 4 units travelled on a 10 unit path puts the bullet
                        // halfway.
                        var movePos = TSVector.Lerp(bullet.BeginPos, v3DestPos, (bullet.CasterRadius + dis) / leng);

                        //创建真时需考虑碰撞盒体大小，否则会中途碰上地方马甲
                        SetBulletPosAndRotation(_entity, movePos, v3DestPos - movePos);

                        // Only the target radius is counted here, so when both actors exist and
                        // the bullet radius is not negative, UpdateHit reaches its threshold no
                        // later than this check.
                        if (dis + bullet.InjuredRadius >= leng)
                        {
                            DestroyBulletEnity(_entity);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void SetBulletPos(LogicEntity _bullet, TSVector _pos)
        {
            // Writes the 2D projection and the full 3D point; bullets always pass zero as the
            // third argument.
            _bullet.ReplacePosition(_pos.ToTSVector2(), _pos, new TSVector2(0, 0));
        }

        /// <summary>
        /// The direction is stored unnormalised, as the raw displacement or the vector toward the
        /// end point.
        /// </summary>
        private void SetBulletPosAndRotation(LogicEntity _bullet, TSVector _pos, TSVector __dir)
        {
            _bullet.ReplacePosition(_pos.ToTSVector2(), _pos, new TSVector2(0,0));
            _bullet.ReplaceDirection(__dir.x, __dir.y, __dir.z);
        }
    }
}
