/*
 * Moves actors on each tick in fixed-point TrueSync math, either toward a point (Move) or toward
 * another actor until they are within a keep distance (MoveTarget). Group events keep two lists in
 * step with the Move and MoveTarget groups. Execute advances each listed entity by speed ×
 * coefficient × DeltaTime and sets isMoveComplete. Cleanup then takes the MoveComplete entities,
 * resets their actor state and removes their move components, which also removes them from the
 * lists. TearDown removes the event handlers added in the constructor.
 */
using System;
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGBattle
{
    /// <summary>
    /// 移动结束：
    ///            1.到达目标点
    ///            2.走向目标，没走满，碰到墙壁。
    /// 
    /// 走向目标：
    ///            1.走向特定目标点 【MoveTarget】
    ///            2.走向特定方向移动【已取消，无用户调用】
    /// </summary>
    public class MoveSystem : IInitializeSystem, ITearDownSystem, IExecuteSystem, ICleanupSystem
    {
        private readonly LogicContext _m_Logic;
        private readonly Contexts _m_Contexts;

        /// <summary>
        /// Mirror of the Move group, filled and emptied by the group events below, in the order
        /// entities were added.
        /// </summary>
        private readonly List<LogicEntity> _m_MovePosList = new List<LogicEntity>();
        /// <summary>
        /// Mirror of the MoveTarget group, kept the same way.
        /// </summary>
        private readonly List<LogicEntity> _m_MoveTargetList = new List<LogicEntity>();
        
        private readonly IGroup<LogicEntity> _m_GroupMovePos;
        private readonly IGroup<LogicEntity> _m_GroupmoveMoveTarget;

        /// <summary>
        /// Entities that finished moving, read in Cleanup.
        /// </summary>
        private readonly IGroup<LogicEntity> _moveCompletes;
        /// <summary>
        /// Reused buffer for Cleanup, so the loop there runs over a copy while flags and components
        /// are being removed.
        /// </summary>
        private List<LogicEntity> tempList = new List<LogicEntity>();
        public MoveSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Logic = _contexts.logic;

            _m_GroupMovePos = _m_Logic.GetGroup(LogicMatcher.Move);
            // OnEntityAdded fires only for entities that join after this subscription, so the
            // lists start empty.
            _m_GroupMovePos.OnEntityAdded += GroupPosChanged;
            _m_GroupMovePos.OnEntityRemoved += RemovedGroupPosChange;
            _moveCompletes = _m_Logic.GetGroup(LogicMatcher.MoveComplete);


            _m_GroupmoveMoveTarget = _m_Logic.GetGroup(LogicMatcher.MoveTarget);
            _m_GroupmoveMoveTarget.OnEntityAdded += GroupMoveTargetChanged;
            _m_GroupmoveMoveTarget.OnEntityRemoved += RemovedGroupMoveTargetChange;
        }

        /// <summary>
        /// 根据位置移动
        /// </summary>
        private void GroupPosChanged(Entitas.IGroup<LogicEntity> group, LogicEntity entity, int index, Entitas.IComponent component)
        {
            _m_MovePosList.Add(entity);
        }

        private void RemovedGroupPosChange(Entitas.IGroup<LogicEntity> group, LogicEntity entity, int index, Entitas.IComponent component)
        {
            _m_MovePosList.Remove(entity);
        }

        /// <summary>
        /// 根据目标移动
        /// </summary>
        private void GroupMoveTargetChanged(Entitas.IGroup<LogicEntity> group, LogicEntity entity, int index, Entitas.IComponent component)
        {
            _m_MoveTargetList.Add(entity);
        }

        private void RemovedGroupMoveTargetChange(Entitas.IGroup<LogicEntity> group, LogicEntity entity, int index, Entitas.IComponent component)
        {
            _m_MoveTargetList.Remove(entity);
        }

        public void Initialize()
        { 
           
        }

        public void TearDown()
        {
            _m_GroupMovePos.OnEntityAdded -= GroupPosChanged;
            _m_GroupMovePos.OnEntityRemoved -= RemovedGroupPosChange;

            _m_GroupmoveMoveTarget.OnEntityAdded -= GroupMoveTargetChanged;
            _m_GroupmoveMoveTarget.OnEntityRemoved -= RemovedGroupMoveTargetChange;
        }

        public void Execute()
        {
            // Nothing moves before a battle state exists or after the battle is Over.
            if (!_m_Logic.hasBattleState
                || _m_Logic.battleState.BattleState==BattleState.Over)
            {
                return;
            }
             
            // Target moves go first, then point moves. An entity that has both components is
            // stepped by both, and the flag from UpdateMove is the one that remains.
            for (var i = 0; i < _m_MoveTargetList.Count; i++)
            {
                OnMoveTarget(_m_MoveTargetList[i].moveTarget.BeginID,
                    _m_MoveTargetList[i].moveTarget.TargetID, _m_MoveTargetList[i].moveTarget.KeepDis);
            }
           
            for (var i = 0; i < _m_MovePosList.Count; i++)
            {
                // Point moves head for the 2D target stored in the Move component.
                UpdateMove(_m_MovePosList[i], _m_MovePosList[i].move.Target);
            }
        }

        /// <summary>
        /// 根据移动目标Entity进行移动
        /// </summary>
        /// <param name="BeginID"></param>
        /// <param name="TargetID"></param>
        /// <param name="_keepDis"></param>
        public void OnMoveTarget(uint BeginID, uint TargetID, FP _keepDis)
        {
            // Looks up both actors by instance id. The step length is Value × Coefficient ×
            // DeltaTime, capped at the remaining distance. For example, Value 2, Coefficient 1 and
            // DeltaTime 0.1 give 0.2, and with only 0.15 left the step becomes 0.15.
            var _beginEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(BeginID);
            var _targetEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(TargetID);

            // A missing or dead mover is skipped entirely, and its isMoveComplete flag stays as it
            // was.
            if (_beginEntity == null || _beginEntity.isActorDead)
            {
                return;
            }
            //已经到达
            var _isOver = false;
            // A missing or dead target ends the move at once, without moving.
            if (_targetEntity == null || _targetEntity.isActorDead)
            {
                // 如果目标为空则有两种情况 
                //1.目标是建筑，间距为当前攻击距离，直接攻击目标即可不需要移动
                //2.目标是英雄，建筑被摧毁，消耗目标即可
                _isOver = true;
            }
            else
            {
                var _beginPos = _beginEntity.position.PosV3;
                var _targetPos = _targetEntity.position.PosV3;

                FP _distance = TSVector.Distance(_beginPos, _targetPos);
                
                //如果2者距离<= 保持距离  认为 开始和目标相同， 不能发生目标重叠，重合越距离修正为最大距离，使位置不相同。
                if (_distance <= _keepDis)
                {
                    _isOver = true;
                }
                else
                {
                    // Direction is taken in 3D, so the height difference is part of the step.
                    var _direction = TSVector.Normalize(_targetPos - _beginPos);

                    //移动的距离
                    var _realDistance = _beginEntity.valocity.Value * _beginEntity.valocity.Coefficient * _m_Logic.time.DeltaTime;
                    //如果移动的距离  已经超过我们到目标的直线距离。 则一步就可以到达目标。
                    if (_realDistance >= _distance)
                    {
                        _realDistance = _distance;
                    }
                    var _tempPos = _beginPos + ( _direction * _realDistance);
                    //原Unity移动BaseMove.Update(float时间) 中，Y坐标不做更改。这里换成 TrueSync则更改
                    _beginEntity.ReplaceDirection(_direction.x, 0, _direction.z);
                    _beginEntity.ReplacePosition(new TSVector2(_tempPos.x, _tempPos.z), _tempPos, _beginEntity.position.value);
                    //移动
                    if (_beginEntity.hasActorState
                        && _beginEntity.actorState.ActorState != ESLGActorState.MOVE)
                    {
                        _beginEntity.ReplaceActorState(ESLGActorState.MOVE);
                    }
                    // The move ends when this step brought the mover within the keep distance.
                    if (TSVector.Distance(_tempPos, _targetPos) <= _keepDis)
                    {
                        _isOver = true;
                    }
                }
            }

            // Written on every call that gets past the mover check, so the flag is false while the
            // mover is still on its way.
            _beginEntity.isMoveComplete = _isOver;
        }


        /// <summary>
        /// Steps an entity toward a 2D point. The 2D y maps to the 3D z, and the 3D height is set
        /// to BattleUtils.GROUND_HEIGHT. Because the step is capped at the remaining distance, the
        /// final step lands exactly on the point, and that exact arrival is the only way this move
        /// ends.
        /// </summary>
        private bool UpdateMove(LogicEntity _moveEntity, TSVector2 _targetPos)
        {
            var _isOver = false;  

            TSVector2 _tempCurPos = _moveEntity.position.value; 
            FP _distance = TSVector2.Distance(_tempCurPos, _targetPos);
            if(_distance <= 0)
            {
                _isOver = true;
            }
            else
            { 
                var _direction = TSVector2.Normalize(_targetPos - _tempCurPos);

                //移动的距离
                var _realDistance = _moveEntity.valocity.Value * _moveEntity.valocity.Coefficient * _m_Logic.time.DeltaTime;
                //如果移动的距离  已经超过我们到目标的直线距离。 则一步就可以到达目标。
                if (_realDistance >= _distance)
                {
                    _realDistance = _distance;
                } 
                TSVector2 _tempPos = _tempCurPos + (_direction * _realDistance);
                // The 2D y component becomes the z of the facing direction.
                _moveEntity.ReplaceDirection(_direction.x, 0, _direction.y);
                TSVector _tempCostPos = new TSVector(_tempPos.x,BattleUtils.GROUND_HEIGHT,_tempPos.y);
                _moveEntity.ReplacePosition(_tempPos,_tempCostPos, _moveEntity.position.value);
                //移动
                if(_moveEntity.hasActorState 
                    && _moveEntity.actorState.ActorState != ESLGActorState.MOVE)
                {
                    _moveEntity.ReplaceActorState(ESLGActorState.MOVE);
                }

                FP _tempDis = TSVector2.Distance(_tempPos, _targetPos);
                // Reached when the capped step covered the whole distance.
                if (_tempDis <= 0)
                {
                    _isOver = true;
                }
            }
            _moveEntity.isMoveComplete = _isOver;
            return _isOver;
        }

        public void Cleanup()
        {
            // Copies the group into tempList, because clearing isMoveComplete below removes
            // entities from the MoveComplete group.
            _moveCompletes.GetEntities(tempList);

            for (int i = 0; i < tempList.Count; i++)
            {
                // State resets only happen while the battle is not Over, and never for an entity
                // in SKILL or ATTACK. A NORMAL actor goes to BIRTH and every other type goes to
                // IDLE.
                if (_m_Logic.battleState.BattleState != BattleState.Over)
                {
                    if (tempList[i].hasActorState
                   && tempList[i].actorState.ActorState != ESLGActorState.SKILL
                   && tempList[i].actorState.ActorState != ESLGActorState.ATTACK)
                    {
                        if (tempList[i].actorType.Value == EnumActorType.NORMAL)
                        {
                            if (tempList[i].actorState.ActorState != ESLGActorState.BIRTH)
                            {
                                tempList[i].ReplaceActorState(ESLGActorState.BIRTH);
                            }
                        }
                        else
                        {
                            if (tempList[i].actorState.ActorState != ESLGActorState.IDLE)
                            {
                                tempList[i].ReplaceActorState(ESLGActorState.IDLE);
                            }
                        }
                    }
                }

                // Removing Move or MoveTarget also removes the entity from its list through the
                // group events. The flag is cleared only in these branches.
                if (tempList[i].hasMove)
                {
                    tempList[i].RemoveMove();
                    tempList[i].isMoveComplete = false;
                }
                if (tempList[i].hasMoveTarget)
                {
                    tempList[i].RemoveMoveTarget();
                    tempList[i].isMoveComplete = false;
                }
            } 
        }
    }
}
