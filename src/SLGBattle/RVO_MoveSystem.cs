/*
 * Drives units that carry an RVOMove component through the RVO2 crowd simulator, so they push
 * around each other while heading for a target unit. Each Execute first copies every agent's last
 * simulated position onto its entity. It ends the move when the target is gone or already within
 * KeepDis. Otherwise it sets the agent's max speed and preferred velocity, and after the loop it
 * advances the simulator one step. Cleanup then turns finished movers idle and strips their
 * RVOMove, skill events freeze the caster's agent in place, and battleground changes snap agents
 * back to entity positions and reset the stuck counters.
 */
using Entitas;
using SLGGame;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGBattle
{
    public class RVO_MoveSystem : IInitializeSystem, ITearDownSystem, IExecuteSystem, ICleanupSystem, ISkillListener,IBattleGroundStateListener
    {
        private LogicContext _m_Logic;
        private IGroup<LogicEntity> _m_SoldierMoves;
        private IGroup<LogicEntity> _moveCompletes;
        private List<LogicEntity> _tempList;
        /// <summary>
        /// Passed to the simulator as the maximum number of neighbours each agent considers when
        /// avoiding others.
        /// </summary>
        private int _m_MaxNeighborNum = 10;     //最邻近单位数量

        /// <summary>
        /// Set after the first doStep; before that, agent positions have not been simulated, so the
        /// stuck check in UpdateRVOPosition is skipped.
        /// </summary>
        private bool _m_RvoFlag;

        /// <summary>
        /// Per InstanceId count of consecutive frames in which a NORMAL unit moved less than 0.01.
        /// An entry is removed as soon as the unit moves, and all entries are cleared on a
        /// battleground change.
        /// </summary>
        private Dictionary<long, int> _forceAtkCountDic = new Dictionary<long, int>();

        public RVO_MoveSystem(Contexts _contexts)
        {
            _m_Logic = _contexts.logic;
            // Every entity with RVOMove: Execute steers them and Cleanup removes the component
            // once they are flagged MoveComplete.
            _m_SoldierMoves = _m_Logic.GetGroup(LogicMatcher.RVOMove);
            _moveCompletes = _m_Logic.GetGroup(LogicMatcher.MoveComplete);
        }

        public void Initialize()
        {
            //RVO2接入
            _m_Logic.battleEntity.AddSkillListener(this);
            _m_Logic.battleEntity.AddBattleGroundStateListener(this);
            // In RVO2's argument order, the defaults below are neighbour distance 10, at most
            // _m_MaxNeighborNum neighbours, time horizons of 10 for agents and obstacles, radius
            // 0.5, and max speed GeneralMoveSpeed × 0.01 × 1.2 (a GeneralMoveSpeed of 100 gives
            // 1.2). UpdateRVO overrides the max speed per agent each frame.
            RVO.Simulator.Instance.setTimeStep((float)_m_Logic.time.DeltaTime);
            //RVO2添加计算权重最大的最邻近单位的系数，增强转移方向的可能性
            RVO.Simulator.Instance.setAgentDefaults(10, _m_MaxNeighborNum, 10, 10, 0.5f,
                                                    (float)DMBattleConstant.GeneralMoveSpeed * 0.01f * 1.2f, new RVO.Vector2(0, 0));

            //根据机型决定工作线程数量
            int workNum = BattleUtils.ProcessorCount - 1;
            // One worker fewer than the processor count, e.g. 8 processors give 7 workers.
            RVO.Simulator.Instance.SetNumWorkers(workNum);
            _m_RvoFlag = false;
            _tempList = new List<LogicEntity>();
        }

        public void TearDown()
        {
            if (_m_Logic.battleEntity.hasSkillListener)
            {
                _m_Logic.battleEntity.RemoveSkillListener(this);
            }
            if (_m_Logic.battleEntity.hasBattleGroundStateListener)
            {
                _m_Logic.battleEntity.RemoveBattleGroundStateListener(this);
            }
            _tempList.Clear();
            RVO.Simulator.Instance.Clear();
            _m_RvoFlag = false;
        }

        public void Execute()
        {
            // No steering before a battle state exists or once the battle is over.
            if (!_m_Logic.hasBattleState || _m_Logic.battleState.BattleState == BattleState.Over)
            {
                return;
            }
            //没有界面不处理
            if (!_m_Logic.battle.HasView)
            {
                return;
            }
            foreach (var e in _m_SoldierMoves)
            {
                if (e.isActorDead)
                { continue; }
                // Entities in the group that cannot move are marked complete at once, so Cleanup
                // drops their RVOMove this frame.
                if (!e.isMover)
                {
                    e.isMoveComplete = true;
                    continue;
                }
                // The agent is found by the unit's InstanceId. A result of -1 means no agent is
                // registered, so the unit is skipped and keeps its RVOMove.
                int rvoAgentNo = RVO.Simulator.Instance.GetAgnetIdByExternalId(e.actorInstance.InstanceId);
                if (rvoAgentNo == -1)
                {
                    Services.Debug.LogError("Rvo错误");
                    continue;
                }
                bool complete = false;
                #region 默认更新方法
                //更新RVO数据
                complete = UpdateRVO(rvoAgentNo, e);
                #endregion

                // Completion is only flagged here; Cleanup does the state change and component
                // removal after all systems have run.
                if (complete)
                {
                    e.isMoveComplete = true;
                }
            }
            
            // The step runs after every agent's preferred velocity is set, so all agents are
            // solved together. During the prepare phase nothing is stepped, and the positions
            // copied next frame stay unchanged.
            if (_m_SoldierMoves.count > 0 && !_m_Logic.prepareState.IsPrepare )
            {
                //执行RVO2
                RVO.Simulator.Instance.setTimeStep((float)_m_Logic.time.DeltaTime);
                // Uses the logic DeltaTime, which TimeSystem sets to 0 while the time scale is
                // below 0.001, so agents do not advance then.
                RVO.Simulator.Instance.doStep();
                _m_RvoFlag = true;
            }
           
        }

        /// <summary>
        /// Returns true when the move should end: the target is missing or dead, is already within
        /// KeepDis, or UpdateRVOPosition ends it. Otherwise it returns false after setting the
        /// agent's max speed and preferred velocity for the coming doStep.
        /// </summary>
        private bool UpdateRVO(int rvoAgentNo, LogicEntity _actorEntity)
        {
            bool complete = false;

            //根据ID查找部队
            var targetEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(_actorEntity.rVOMove.TargetID);
            //目标死亡或者不存在，停止更新
            if (targetEntity == null || targetEntity.isActorDead)
            {
                return true;
            }

            var targetPos = targetEntity.position.PosV3;
            //距离更近终止更新
            if (TrueSync.TSVector.Distance(_actorEntity.position.PosV3, targetPos) < _actorEntity.rVOMove.KeepDis)
            {
                return true;
            }

            //更新RVO推挤单位的位置
            bool updatePositionComplete = UpdateRVOPosition(rvoAgentNo, _actorEntity, targetPos, (float)_actorEntity.rVOMove.KeepDis);
            // UpdateRVOPosition has already copied the simulated position onto the entity, so the
            // position read below is the moved one.
            if (updatePositionComplete)
            {
                return true;
            }
            TrueSync.TSVector _actorPos = _actorEntity.position.PosV3;
            //设置最大速度
            TrueSync.FP speed = _actorEntity.valocity.Value * _actorEntity.valocity.Coefficient;
            // Max speed is Value × Coefficient, e.g. 3 × 1.5 = 4.5.
            RVO.Simulator.Instance.setAgentMaxSpeed(rvoAgentNo, (float)speed);
            //目标位置（没有高度）
            RVO.Vector2 tarPosition = new RVO.Vector2((float)targetPos.x, (float)targetPos.z);
            //获取RVO出来的位置
            RVO.Vector2 rvoPosition = RVO.Simulator.Instance.getAgentPosition(rvoAgentNo);
            // A NaN agent position is replaced by the entity's x and z, so the preferred velocity
            // below is computed from a real point.
            if (float.IsNaN(rvoPosition.x()) || float.IsNaN(rvoPosition.y()))
            {
                //出现问题，强制回归部队位置
                rvoPosition = new RVO.Vector2((float)_actorEntity.position.PosV3.x, (float)_actorEntity.position.PosV3.z);
                RVO.Simulator.Instance.setAgentPosition(rvoAgentNo, rvoPosition);
            }
            RVO.Vector2 tarVelocity = tarPosition - rvoPosition;
            // Preferred velocity points straight at the target at full speed: an agent at (0,0)
            // with target (3,4) and speed 2 gets direction (0.6,0.8) and velocity (1.2,1.6). RVO
            // then bends it around neighbours.
            tarVelocity = RVO.RVOMath.normalize(tarVelocity) * (float)speed;
            RVO.Simulator.Instance.setAgentPrefVelocity(rvoAgentNo, tarVelocity);

            //转向向量
            var towards = targetPos - _actorPos;
            //初步转向向量，为移动转向，与rvo分离
            var moveTowards = towards.normalized;


            // Facing comes from the entity-to-target vector, including height, not from the RVO
            // velocity, so the unit keeps facing its target while being pushed sideways.
            _actorEntity.ReplaceDirection(moveTowards.x, moveTowards.y, moveTowards.z);


            return complete;
        }

        /// <summary>
        /// Copies the agent's simulated x,y onto the entity's x,z at GROUND_HEIGHT. Returns true if
        /// the agent position was NaN (after resetting it) or if the new position is within
        /// _keepDIs of _tarPos. Otherwise it tracks stuck NORMAL units and puts the unit in the
        /// MOVE state.
        /// </summary>
        private bool UpdateRVOPosition(int _rvoAgentNo,LogicEntity _actorEntity,TrueSync.TSVector _tarPos,float _keepDIs)
        {
            bool complete = false;
            //更新RVO推挤单位的位置
            RVO.Vector2 position = RVO.Simulator.Instance.getAgentPosition(_rvoAgentNo);
            if (float.IsNaN(position.x()) || float.IsNaN(position.y()))
            {
                //出现问题，强制回归部队位置
                position = new RVO.Vector2((float)_actorEntity.position.PosV3.x, (float)_actorEntity.position.PosV3.z);
                RVO.Simulator.Instance.setAgentPosition(_rvoAgentNo, position);
                return true;
            }
            // Captured before ReplacePosition, so it holds last frame's position; the distance
            // below therefore measures movement over the last simulator step.
            var _actorPos = _actorEntity.position.PosV3;
            var tempPos = new TrueSync.TSVector(position.x(), BattleUtils.GROUND_HEIGHT, position.y());
            _actorEntity.ReplacePosition(new TrueSync.TSVector2(position.x(), position.y()), tempPos, new TrueSync.TSVector2(position.x(), position.y()));

            //距离更近终止更新
            if (TrueSync.TSVector.Distance(_actorEntity.position.PosV3, _tarPos) < _keepDIs)
            {
                return true;
            }

            // Stuck tracking applies only to NORMAL actors, and only once a step has actually run.
            if (_m_RvoFlag && !complete && _actorEntity.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
            {
                //检测最新的位置变化
                var distane = TrueSync.TSVector.Distance(_actorPos, tempPos);
                //如果两帧之间变化小于0.01，那么认为是寻路受阻
                if (distane < 0.01f)
                {
                    var id = _actorEntity.actorInstance.InstanceId;
                    // Counts consecutive blocked frames per unit; the first blocked frame stores
                    // 1.
                    if (!_forceAtkCountDic.ContainsKey((long)id))
                    {
                        _forceAtkCountDic.Add((long)id, 1);
                    }
                    else
                    {
                        _forceAtkCountDic[(long)id] = _forceAtkCountDic[(long)id] + 1;
                    }
                    //持续受阻，则找到当前目标，如果攻击范围大致达到，那么被阻，强制攻击
                    if (_forceAtkCountDic[(long)id] > 3)
                    {
                        // A count above 3 means the fourth and later consecutive blocked frames.
                        // From then on, the current attack target is checked every blocked frame.
                        var targetEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(_actorEntity.attacktarget.AttackTargetId);
                        if (targetEntity != null && !targetEntity.isActorDead && !targetEntity.hasNeedDestroy)
                        {
                            var distance = _actorEntity.GetTargetDis(targetEntity);
                            var _attRange = _actorEntity.actorInstance.GetAttackRange(targetEntity.actorInstance);
                            // Non-ranged units are forced to attack within 2.5 × attack range,
                            // e.g. range 4 gives 10. Ranged units use range + 10, so range 4 gives
                            // 14.
                            var _fowardRange = 2.5f * _attRange;
                            if (_actorEntity.actorInstance.ActorRef.HeroAttackType == EnumHeroAttackType.Ranged)
                            {
                                _fowardRange = _attRange + 10;
                            }
                            if (distance < _fowardRange)
                            {
                                // isForceAttack also stops the MOVE state from being set below.
                                _actorEntity.isForceAttack = true;
                            }
                        }
                    }

                }
                else
                {
                    //存在移动变化，清零
                    _forceAtkCountDic.Remove((long)_actorEntity.actorInstance.InstanceId);
                }
            }
            //更新单位状态为移动
            if (!complete && !_actorEntity.isForceAttack && _actorEntity.hasActorState && _actorEntity.actorState.ActorState != ESLGActorState.MOVE)
            {
                // Switches to MOVE only if the unit has an actor state and is not already moving
                // or forced to attack.
                _actorEntity.ReplaceActorState(ESLGActorState.MOVE);
            }

            return complete;
        }


        public void Cleanup()
        {
            // Works on a copy because RemoveRVOMove takes the entity out of the group while the
            // loop runs.
            _m_SoldierMoves.GetEntities(_tempList);
            for (int index = 0; index < _tempList.Count; index++)
            {
                // Once the battle is over, completed movers are left untouched.
                if (_m_Logic.battleState.BattleState != BattleState.Over && _tempList[index].isMoveComplete)
                {
                    // Units already attacking or idle keep their state; any other state becomes
                    // IDLE.
                    if (_tempList[index].actorState.ActorState != ESLGActorState.ATTACK
                        && _tempList[index].actorState.ActorState != ESLGActorState.IDLE)
                    {
                        _tempList[index].ReplaceActorState(ESLGActorState.IDLE);
                    }
                    if (_tempList[index].hasRVOMove)
                    {
                        _tempList[index].RemoveRVOMove();
                        // The flag is reset only together with removing RVOMove, so a later
                        // RVOMove starts uncompleted.
                        _tempList[index].isMoveComplete = false;
                    }
                }
            }
        }

        /// <summary>
        /// 停止RVO,攻击时需要
        /// </summary>
        /// <param name="_actorEntity"></param>
        private void SuspendRVO(LogicEntity _actorEntity)
        {
            // Pins the caster's agent at the entity's current x,z with zero max speed and zero
            // preferred velocity, so it stops moving itself while casting.
            long instanceID = (long)_actorEntity.actorInstance.InstanceId;
            int rvoAgentNo = RVO.Simulator.Instance.GetAgnetIdByExternalId(instanceID);
            // Guards against units with no agent and against ids beyond the simulator's agent
            // list.
            if (rvoAgentNo != -1 && rvoAgentNo < RVO.Simulator.Instance.agents_.Count)
            {
                var position = new RVO.Vector2((float)_actorEntity.position.PosV3.x, (float)_actorEntity.position.PosV3.z);
                RVO.Simulator.Instance.setAgentPosition(rvoAgentNo, position);
                RVO.Simulator.Instance.setAgentMaxSpeed(rvoAgentNo, 0);
                RVO.Simulator.Instance.setAgentPrefVelocity(rvoAgentNo, new RVO.Vector2(0, 0));
            }

        }

        public void OnSkill(LogicEntity entity, SkillLevelData SkillLevelRef, TrueSync.FP CastTime, TrueSync.FP Duration, TrueSync.FP HitDelay, bool IsHited, uint OwerInstanceId, uint TargetInstanceId, int BulletId, EWCGSpecialHurtTipType HurtTipType, bool IsCastSkill, TrueSync.TSVector Towards)
        {
            // Every skill event freezes its caster's agent, whatever the skill.
            LogicEntity _actorEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(OwerInstanceId);
            SuspendRVO(_actorEntity);
        }

        public void OnBattleGroundState(LogicEntity entity, int CurBattleGround)
        {
            // Stuck counts from the previous ground no longer apply.
            _forceAtkCountDic.Clear();
            var actors = _m_Logic.GetEntitiesWithActorType(EnumActorType.NORMAL);
            foreach (var item in actors)
            {
                // Only NORMAL actors whose Comp is 0 are reset here.
                if (item.actorInstance.Comp == 0)
                {
                    var rvoAgentNo = RVO.Simulator.Instance.GetAgnetIdByExternalId(item.actorInstance.InstanceId);
                    // Snaps the agent to the entity's current x,z so the next copy in
                    // UpdateRVOPosition does not move the unit back to a stale simulated spot.
                    RVO.Simulator.Instance.setAgentPosition(rvoAgentNo, new RVO.Vector2((float)item.position.PosV3.x, (float)item.position.PosV3.z));
                    if (item.hasMove)
                    {
                        // Removes Move and clears MoveComplete so the unit starts the new ground
                        // with no pending move.
                        item.RemoveMove();
                        item.isMoveComplete = false;

                    }
                }
            }
        }

    }
}
