/*
 * Runs the per-frame AI for battle actors. Once the battle state is Doing and a short ready delay
 * has run out, it visits every attacker and every defender on the current battleground. For each
 * one it keeps or picks an attack target, then walks the actor's AI node tree, where condition
 * groups gate nodes and special actions issue moves, active skills or normal attacks. Battleground
 * and city-wall listener callbacks refresh the defender set and switch defenders between wall mode
 * and normal mode. Initialize must run before Execute so the entity sets exist.
 */
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace SLGBattle
{
    public class ActorAISystem : Entitas.IExecuteSystem, IBattleGroundStateListener, ICityWallRemovedListener, Entitas.IInitializeSystem, Entitas.ITearDownSystem
    {
        /// <summary>
        /// Seconds counted down by frame delta. With 0.1 s frames it goes 1, 0.9 … 0, -0.1, and AI
        /// first runs on the frame after it turns negative.
        /// </summary>
        TrueSync.FP _readyTime = 1;
        MetaContext _m_Meta;
        LogicContext _logic;
        /// <summary>
        /// Defenders of one battleground id, replaced whenever OnBattleGroundState fires; attackers
        /// are every actor of the Attacker comp.
        /// </summary>
        HashSet<LogicEntity> _defenderEntitys;
        HashSet<LogicEntity> _attackerEntitys;
        /// <summary>
        /// Holds the AI component of the actor most recently handled by DealAI.
        /// </summary>
        AIComponent _curAIComponent;
        /// <summary>
        /// Set once InitBattleStart has run, so wall-mode setup happens a single time.
        /// </summary>
        bool _m_isInit;

        public ActorAISystem(Contexts contexts)
        {
            _m_Meta = contexts.meta;
            _logic = contexts.logic;
        }

        public void Initialize()
        {
            // Uses the battleground current at start-up; later changes come through
            // OnBattleGroundState.
            _defenderEntitys = _logic.GetEntitiesWithActorInstanceBattlegroundID(_logic.battleGroundState.CurBattleGround);
            _attackerEntitys = _logic.GetEntitiesWithActorInstanceComp(SLGBattle.Comp.Attacker);
            _logic.battleEntity.AddBattleGroundStateListener(this);
            _logic.battleEntity.AddCityWallRemovedListener(this);
        }

        public void TearDown()
        {
            if (_logic.battleEntity.hasBattleGroundStateListener)
            {
                _logic.battleEntity.RemoveBattleGroundStateListener(this);
            }
            if (_logic.battleEntity.hasCityWallRemovedListener)
            {
                _logic.battleEntity.RemoveCityWallRemovedListener(this);
            }
        }

        public void Execute()
        {
            // Without a battle state component, or in any state but Doing, nothing runs and the
            // ready countdown also pauses.
            if (_logic.hasBattleState)
            {
                if (_logic.battleState.BattleState != BattleState.Doing)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            if (_readyTime < 0)
            {
                if (!_m_isInit)
                {
                    // Wall-mode setup waits for the first AI frame instead of Initialize.
                    InitBattleStart();
                    _m_isInit = true;
                }

                // Within each frame, attackers think before defenders.
                foreach (var _attacker in _attackerEntitys)
                {
                    DealAI(_attacker);
                }
                foreach (var _defender in _defenderEntitys)
                {
                    DealAI(_defender);
                }
            }
            else
            {
                _readyTime -= _logic.time.DeltaTime;
            }
        }

        /// <summary>
        /// Runs the gates for one actor, picks its target, then tries each top-level AI node in
        /// order until one returns true. False means the actor was skipped or no node claimed the
        /// turn.
        /// </summary>
        bool DealAI(LogicEntity _entity)
        {
            if (!_entity.isAiEnable || _entity.isActorDead)
            {
                return false;
            }
            if (_entity.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
            {
                //如果这场战斗没有Skip到下一场，View都不显示出来，
                //Ai就不思考了
                if (!_logic.battle.HasView)
                {
                    return false;
                }
            }

            // Statuses that stop thinking, and the CONTROL state, end the turn before a target is
            // chosen.
            if (!_m_Meta.service.I.SkillUtils.IsHeroStatusCanThink(_entity))
            {
                return false;
            }
            if (_entity.actorState.ActorState == SLGGame.ESLGActorState.CONTROL)
            {
                return false;
            }
            // The AI definition lives on its own entity, looked up by the actor's AiRefId; a
            // missing one skips the actor.
            var _aiEntity = _logic.GetEntityWithAI(_entity.actorInstance.AiRefId);
            if (_aiEntity == null)
            {
                return false;
            }
            _curAIComponent = _aiEntity.aI;
            var _aiRef = _curAIComponent.aiRef;
            if (_aiRef.AINodeList == null)
            {
                return false;
            }
            // Heroes outside a normal state still act once SP reaches the table's anger maximum.
            // With a maximum of 1000, SP 999 skips and SP 1000 goes on. Every other actor type
            // needs a normal state.
            bool _isNormalState = _m_Meta.service.I.SkillUtils.IsActorStateNormal(_entity.actorState.ActorState);
            if (_entity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
            {
                if (!_isNormalState)
                {
                    if (_entity.actorSp.Sp < GeneralTable.Instance.HeroAngerMaxValue)
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!_isNormalState)
                {
                    return false;
                }
            }

            // Targeting runs before the node tree so ACTIVE_SKILL and DEFAULT_ATK_OK read a
            // current AttackTargetId.
            SelectTar(_entity);

            WCGAINodeRef _curAINode = null;
            for (int i = 0; i < _aiRef.AINodeList.Count; i++)
            {
                _curAINode = _aiRef.AINodeList[i];
                if (_curAINode == null)
                {
                    continue;
                }
                if (DealNodeAI(_entity, _curAINode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Depth first: a node whose condition group fails is skipped along with its children.
        /// Otherwise its children are tried first, and the first child returning true ends the
        /// walk. Only then does the node's own action run, and only SPECIAL actions do anything.
        /// After an action the method returns false, so later siblings and later top-level nodes
        /// are still tried in the same frame.
        /// </summary>
        bool DealNodeAI(LogicEntity _entity, WCGAINodeRef _aiNode)
        {
            if (!IsEnable(_aiNode.AIConditionGroupList, _entity))
            {
                return false;
            }
            if (_aiNode.ChildNodeList != null)
            {
                WCGAINodeRef _childAINode = null;
                for (int i = 0; i < _aiNode.ChildNodeList.Count; i++)
                {
                    _childAINode = _aiNode.ChildNodeList[i];
                    if (_childAINode == null)
                    {
                        continue;
                    }
                    if (DealNodeAI(_entity, _childAINode))
                    {
                        return true;
                    }
                }
            }
            if (_aiNode.ActionInfo == null)
            {
                return false;
            }
            var _actionType = _aiNode.ActionInfo.actionType;
            if (_actionType != EWCGAIActionType.SPECIAL)
            {
                return false;
            }
            var _aiAction = _aiNode.ActionInfo as WCGAIActionSpecial;
            var _specialAIActionType = _aiAction.GetSpecialType();
            switch (_specialAIActionType)
            {
                // Moves along y to the follow line written by the TEAM_RESERVEPOS condition,
                // keeping the current x. An existing Move is left alone, so a move under way is
                // not restarted.
                case EWCGAIActionSpecialType.MOV_TEAM_RESERVEPOS:
                    {
                        if (!_entity.hasMove)
                        {
                            _entity.ReplaceMove(_entity.position.value, new TrueSync.TSVector2(_entity.position.value.x, _entity.follow.FollowPosZ));
                        }
                    }
                    break;
                case EWCGAIActionSpecialType.ACTIVE_SKILL:
                    {
                        // A missing or dead target clears AttackTargetId so SelectTar picks again
                        // next frame.
                        if (_entity.attacktarget.AttackTargetId == 0)
                        {
                            return false;
                        }
                        LogicEntity _tarEntity = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                        if (_tarEntity == null || _tarEntity.isActorDead)
                        {
                            _entity.attacktarget.AttackTargetId = 0;
                            return false;
                        }
                        var _skillLvlData = SkillLevelTable.SkillLevelsByKey(_entity.actorInstance.Properties.ActiveSkillID);
                        var _effectGroup = SkillActiveEffectGroupTable.SkillActiveEffectGroupsByKey(_entity.actorInstance.Properties.ActiveSkillID);
                        //判断cd
                        if (_entity.hasActorInstance)
                        {
                            // The active skill is cast only when IsCooldown reports true for its
                            // id. The direction is the vector from actor to target.
                            if (IsCooldown(_entity, _entity.actorInstance.Properties.ActiveSkillID))
                            {
                                var _atkTime = _logic.time.Time;
                                var _actionTime = _skillLvlData.ActionTime;
                                var _dir = _tarEntity.position.PosV3 - _entity.position.PosV3;
                                var _skillLvlAtkData = new SkillLevelData(_skillLvlData);
                                _m_Meta.service.I.SkillUtils.SkillAttackCommand(_entity, _logic, _skillLvlAtkData, _atkTime, _actionTime, _effectGroup, _dir);
                            }
                        }
                    }
                    break;
                case EWCGAIActionSpecialType.MOV_NEXT_BATTLEPOS:
                    {
                        // Not issued in SKILL or ATTACK state. Otherwise the actor heads to its
                        // PreparePos unless it already has a Move.
                        if (_entity.actorState.ActorState == SLGGame.ESLGActorState.SKILL || _entity.actorState.ActorState == SLGGame.ESLGActorState.ATTACK)
                        {
                            return false;
                        }
                        if (!_entity.hasMove)
                        {
                            _entity.ReplaceMove(_entity.position.value, _entity.actorInstance.PreparePos);
                        }
                    }
                    break;
                case EWCGAIActionSpecialType.DEFAULT_ATK_OK:
                    {
                        if (_entity.attacktarget.AttackTargetId == 0)
                        {
                            return false;
                        }
                        LogicEntity _tarEntity = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                        if (_tarEntity == null || _tarEntity.isActorDead)
                        {
                            _entity.attacktarget.AttackTargetId = 0;
                            return false;
                        }

                        // Any skill entity still indexed under this actor's instance id blocks a
                        // new normal attack.
                        var _atkingEntitys = _logic.GetEntitiesWithSkill(_entity.actorInstance.InstanceId);
                        if (_atkingEntitys.Count > 0)
                        {
                            return false;
                        }

                        var _skillLvlData = SkillLevelTable.SkillLevelsByKey(_entity.actorInstance.ActorLvlRef.AttackSkillId);
                        if (_entity.hasValocity)
                        {
                            // Reach is cast distance times 0.01, plus attack range, plus both
                            // radii. Cast distance 150, AtkRange 1 and radii 0.5 each give 1.5 + 1
                            // + 1 = 3.5. Beyond that, and not force-attacking, the actor is sent
                            // toward the target at that distance and no attack is issued this
                            // frame. Without a velocity component the range check is skipped.
                            var _dis = (FP)(_skillLvlData.CastDistance * 0.01f + _entity.actorInstance.Properties.AtkRange) + _tarEntity.actorInstance.GetRadius() + _entity.actorInstance.GetRadius();
                            var _targetDis = TrueSync.TSVector.Distance(_entity.position.PosV3, _tarEntity.position.PosV3);

                            if (!_entity.isForceAttack)
                            {
                                if (_targetDis > _dis)
                                {
                                    _m_Meta.service.I.SkillUtils.MoveToTarget(_logic, _entity.actorInstance.InstanceId, _tarEntity.actorInstance.InstanceId, _dis);
                                    return false;
                                }
                            }
                        }

                        var _effectGroup = SkillActiveEffectGroupTable.SkillActiveEffectGroupsByKey(_entity.actorInstance.ActorLvlRef.AttackSkillId);
                        // Same IsCooldown gate as the active skill, with the direction normalised
                        // before the normal attack command.
                        if (IsCooldown(_entity, _entity.actorInstance.ActorLvlRef.AttackSkillId))
                        {
                            var _atkTime = _logic.time.Time;
                            var _actionTime = _skillLvlData.ActionTime;
                            var _dir = _tarEntity.position.PosV3 - _entity.position.PosV3;
                            _dir = _dir.normalized;
                            var _skillLvlAtkData = new SkillLevelData(_skillLvlData);
                            _m_Meta.service.I.SkillUtils.NormalAttackCommand(_entity, _logic, _skillLvlAtkData, _atkTime, _actionTime, _effectGroup, _dir);
                        }
                    }
                    break;
            }
            return false;
        }

        bool IsCooldown(LogicEntity _e, int _skillId)
        {
            // Pass-through to the skill utilities; callers treat true as permission to cast.
            return _m_Meta.service.I.SkillUtils.IsCooldown(_e, _skillId);
        }

        /// <summary>
        /// Keeps a live target, except that a NORMAL actor drops one beyond its attack range. With
        /// no target left, it picks the nearest eligible actor, and any melee target beats any
        /// ranged one whatever the distance. Melee at 10 and ranged at 2 gives the melee one. A
        /// changed target clears isForceAttack.
        /// </summary>
        void SelectTar(LogicEntity _entity)
        {
            var _oldTar = _entity.attacktarget.AttackTargetId;
            if (_entity.attacktarget.AttackTargetId != 0)
            {
                LogicEntity _targetEntity = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                if (_targetEntity == null || _targetEntity.isActorDead)
                {
                    _entity.attacktarget.AttackTargetId = 0;
                }
                else
                {
                    if (_entity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.NORMAL)
                    {
                        LogicEntity tar = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                        var heroAtkRange = _entity.actorInstance.GetAttackRange(tar.actorInstance);
                        var dis = BattleExtensions.GetTargetDis(_entity, tar);
                        if (dis > heroAtkRange)
                        {
                            _entity.attacktarget.AttackTargetId = 0;
                        }
                    }
                }
            }
            if (_entity.attacktarget.AttackTargetId != 0)
            {
                return;
            }
            bool _enchantment = _m_Meta.service.I.SkillUtils.IsHeroEnchantment(_entity);
            HashSet<LogicEntity> _attackEntities;
            // When IsHeroEnchantment is true, the search uses the actor's own side instead of the
            // opposing side.
            if (_enchantment)
            {
                _attackEntities = _entity.actorInstance.Comp != SLGBattle.Comp.Attacker ? _defenderEntitys : _attackerEntitys;
            }
            else
            {
                _attackEntities = _entity.actorInstance.Comp != SLGBattle.Comp.Attacker ? _attackerEntitys : _defenderEntitys;
            }
            LogicEntity _meleeTarget = null;
            LogicEntity _rangedTarget = null;
            FP _minMeleeDistance = FP.MaxValue;
            FP _minRangedDistance = FP.MaxValue;
            foreach (var _target in _attackEntities)
            {
                // Skips dead actors, the actor itself, and types missing from its
                // AttackActorTypeList. Targets of any other HeroAttackType are never picked.
                if (_target.isActorDead || _target.actorInstance.InstanceId == _entity.actorInstance.InstanceId)
                {
                    continue;
                }
                if (!_entity.actorInstance.ActorRef.AttackActorTypeList.Contains((int)_target.actorInstance.ActorRef.ActorType))
                {
                    continue;
                }
                if (_target.actorInstance.ActorRef.HeroAttackType == SLGGame.RefData.EnumHeroAttackType.Melee)
                {
                    FP tempDistance = TrueSync.TSVector.Distance(_entity.position.PosV3, _target.position.PosV3);
                    if (tempDistance < _minMeleeDistance)
                    {
                        _minMeleeDistance = tempDistance;
                        _meleeTarget = _target;
                    }
                }
                else if (_target.actorInstance.ActorRef.HeroAttackType == SLGGame.RefData.EnumHeroAttackType.Ranged)
                {
                    FP tempDistance = TrueSync.TSVector.Distance(_entity.position.PosV3, _target.position.PosV3);
                    if (TrueSync.TSVector.Distance(_entity.position.PosV3, _target.position.PosV3) < _minRangedDistance)
                    {
                        _minRangedDistance = tempDistance;
                        _rangedTarget = _target;
                    }
                }
            }
            if (_meleeTarget != null)
            {
                _entity.attacktarget.AttackTargetId = _meleeTarget.actorInstance.InstanceId;
            }
            else if (_rangedTarget != null)
            {
                _entity.attacktarget.AttackTargetId = _rangedTarget.actorInstance.InstanceId;
            }
            else
            {
                // No candidate leaves the id at 0, and DealNodeAI then skips both attack actions.
                _entity.attacktarget.AttackTargetId = 0;
            }
            if (_entity.attacktarget.AttackTargetId != _oldTar)
            {
                _entity.isForceAttack = false;
            }
        }

        /// <summary>
        /// Null groups are skipped, and a null or empty list counts as enabled. OR returns true at
        /// the first enabled group and false if none is. AND, and any other judge type, return
        /// false at the first disabled group and true otherwise. Over [false, null, true], OR gives
        /// true and AND gives false.
        /// </summary>
        bool IsJudgeEnable(List<WCGSingleConditionGroupObj> _condGroupList, LogicEntity _actorEntity, EWCGJudgeChar _type)
        {
            if (_condGroupList == null || _condGroupList.Count <= 0)
            {
                return true;
            }
            WCGSingleConditionGroupObj _curCondGroup = null;
            for (int i = 0; i < _condGroupList.Count; i++)
            {
                _curCondGroup = _condGroupList[i];
                if (_curCondGroup == null)
                {
                    continue;
                }
                if (_type == EWCGJudgeChar.OR)
                {
                    if (IsEnable(_curCondGroup, _actorEntity))
                    {
                        return true;
                    }
                }
                else if (_type == EWCGJudgeChar.AND)
                {
                    if (!IsEnable(_curCondGroup, _actorEntity))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!IsEnable(_curCondGroup, _actorEntity))
                    {
                        return false;
                    }
                }
            }
            if (_type == EWCGJudgeChar.OR)
            {
                return false;
            }
            else if (_type == EWCGJudgeChar.AND)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null or condition-less group passes. A Single condition is tested directly; anything
        /// else recurses into its child list with the group's judge type.
        /// </summary>
        bool IsEnable(WCGSingleConditionGroupObj _condition, LogicEntity _actorEntity)
        {
            if (_condition == null)
            {
                return true;
            }
            if (!_condition.hasCondition())
            {
                return true;
            }
            if (_condition.conditionObj.conditionType == EWCGConditionObjType.Single)
            {
                return IsConditionEnable(_condition.conditionObj.condition, _actorEntity);
            }
            else
            {
                return IsJudgeEnable(_condition.childConditionList, _actorEntity, _condition.judgeType);
            }
        }

        /// <summary>
        /// Condition types not handled here count as true. Some cases also write follow state onto
        /// the actor as a side effect.
        /// </summary>
        bool IsConditionEnable(_AWCGBasicSingleCondition _condition, LogicEntity _actorEntity)
        {
            var _conType = _condition.conditionType;
            switch (_conType)
            {
                case EWCGSingleConditionType.BattleGround_Formation_Pos:
                    {
                        var _value = _condition as WCGConditionMoveToPos;
                        bool _isOnPlace = _actorEntity.actorOnPlaceMark.IsOnPlace;
                        // IsArrive chooses whether being on place or being off place satisfies the
                        // condition.
                        return _value.IsArrive ? _isOnPlace : !_isOnPlace;
                    }
                // Finds the y this actor should hold. It uses the followed actor's y if that actor
                // lives. Otherwise the nearest live HERO on the same battleground, by squared
                // distance, becomes the new FollowId. With none, the actor's own y is used.
                case EWCGSingleConditionType.BattleGround_TEAM_RESERVEPOS:
                    {
                        var _value = _condition as WCGConditionBattleTeamReservePos;
                        FP _followPosZ = _actorEntity.position.value.y;
                        //跟谁
                        if (_actorEntity.follow.FollowId != 0)
                        {
                            LogicEntity _temp = _logic.GetEntityWithActorInstanceInstanceId(_actorEntity.follow.FollowId);
                            if (_temp != null && !_temp.isActorDead)
                            {
                                _followPosZ = _temp.position.value.y;
                            }
                            else
                            {
                                _actorEntity.follow.FollowId = 0;
                            }
                        }
                        //找最近的
                        if (_actorEntity.follow.FollowId == 0)
                        {
                            var _teamEntityList = _logic.GetEntitiesWithActorInstanceBattlegroundID(_actorEntity.actorInstance.BattlegroundID);

                            if (_teamEntityList.Count != 0)
                            {
                                var _nextTarget = (LogicEntity)null;
                                var _temp = (FP)FP.MaxValue;
                                foreach (var _entity in _teamEntityList)
                                {
                                    if (!_entity.isActorDead)
                                    {
                                        if (_entity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
                                        {
                                            var _xDis = TSMath.Abs(_actorEntity.position.value.x - _entity.position.value.x);
                                            var _yDis = TSMath.Abs(_actorEntity.position.value.y - _entity.position.value.y);
                                            var _dis = _xDis * _xDis + _yDis * _yDis;
                                            if (_dis < _temp)
                                            {
                                                _temp = _dis;
                                                _followPosZ = _entity.position.value.y;
                                                _nextTarget = _entity;
                                            }
                                        }
                                    }
                                }
                                if (_nextTarget != null)
                                {
                                    _actorEntity.follow.FollowId = _nextTarget.actorInstance.InstanceId;
                                }
                            }
                        }
                        // Defenders take the smaller of leader y plus offset and their own y;
                        // attackers take the larger of leader y minus offset and their own y. For
                        // an attacker with leader y 10, offset 2 and own y 5, the line is 8; with
                        // own y 9 it is 9 and the actor counts as on place. MOV_TEAM_RESERVEPOS
                        // moves to this value.
                        _actorEntity.follow.FollowPosZ = _actorEntity.actorInstance.Comp != SLGBattle.Comp.Attacker ? TSMath.Min(_followPosZ + DMBattleConstant.BackOfThePosOffSet, _actorEntity.position.value.y) : TSMath.Max(_followPosZ - DMBattleConstant.BackOfThePosOffSet, _actorEntity.position.value.y);


                        // On place means an exact fixed-point match of y with the computed line.
                        bool _isOnPlace = _actorEntity.position.value.y == _actorEntity.follow.FollowPosZ;
                        return _value.IsArrive ? _isOnPlace : !_isOnPlace;
                    }
                case EWCGSingleConditionType.BattleGround_TEAM_DEATH:
                    {
                        var _value = _condition as WCGConditionBattleGroundTeamDeath;
                        // Always false once the current battleground number exceeds MaxBattleNum.
                        // Otherwise IsDeath is matched against the prepare flag.
                        if (_logic.battleGroundState.CurBattleGround > _logic.battle.MaxBattleNum)
                        {
                            return false;
                        }
                        var _isPrepare = _logic.prepareState.IsPrepare;
                        return _value.IsDeath ? _isPrepare : !_isPrepare;
                    }
                case EWCGSingleConditionType.V_RNG:
                    {
                        var _value = _condition as WCGConditionValueRange;
                        // SP range checks pass only while the actor is fighting.
                        if (_actorEntity.isFighting)
                        {
                            return _value.ValueRange.inRange(_actorEntity.actorSp.Sp);
                        }
                        return false;
                    }
                case EWCGSingleConditionType.ACT_TYPE:
                    {
                        var _value = _condition as WCGConditionActorType;
                        // Actor type n maps to bit 1 << n, so type 2 gives 4 and matches when the
                        // condition mask has that bit set.
                        var _curType = 1 << (int)_actorEntity.actorInstance.ActorRef.ActorType;
                        return (_curType & _value.ActorType) != 0;
                    }
            }
            return true;
        }

        /// <summary>
        /// Re-queries defenders from the battleground state rather than the parameter. Exceptions
        /// are logged so listener dispatch carries on.
        /// </summary>
        public void OnBattleGroundState(LogicEntity entity, int CurBattleGround)
        {
            try
            {
                _defenderEntitys = _logic.GetEntitiesWithActorInstanceBattlegroundID(_logic.battleGroundState.CurBattleGround);
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        /// <summary>
        /// If the build area entity keyed 11 exists, defenders enter wall mode. Ranged ones get
        /// AtkRange = max range − min range of that area, so 12 and 4 give 8, and all others have
        /// AI switched off. Only the defender set of that moment is changed.
        /// </summary>
        void InitBattleStart()
        {
            var entity = _logic.GetEntityWithBuildArea(11);
            if (entity != null)
            {
                var range = entity.buildArea.MaxRange - entity.buildArea.MinRange;
                foreach (var _i in _defenderEntitys)
                {
                    if (_i.actorInstance.ActorRef.HeroAttackType == EnumHeroAttackType.Ranged)
                    {
                        _i.actorInstance.Properties.AtkRange = range;
                    }
                    else
                    {
                        _i.isAiEnable = false;
                    }
                }
            }
        }


        /// <summary>
        /// Undoes wall mode: ranged defenders get AtkRange 0 and the rest get AI back. Every
        /// BUILDINGSPLIT entity is flagged dead, and ActorDeadSystem collects those that also carry
        /// an actor instance.
        /// </summary>
        public void OnCityWallRemoved(LogicEntity entity)
        {
            try
            {
                foreach (var _i in _defenderEntitys)
                {
                    if (_i.actorInstance.ActorRef.HeroAttackType == EnumHeroAttackType.Ranged)
                    {
                        _i.actorInstance.Properties.AtkRange = 0;
                    }
                    else
                    {
                        _i.isAiEnable = true;
                    }
                }
                var _cityWalls = _logic.GetEntitiesWithActorType(EnumActorType.BUILDINGSPLIT);
                foreach (var _i in _cityWalls)
                {
                    _i.isActorDead = true;
                }
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }
    }
}
