/*
 * Runs the rules of a wave-based battle: the time limit, switching from one battleground wave to
 * the next, detecting a wipe on either side, and reacting to skip and pause. Execute only works
 * while the state is Doing. When a hero or building dies and leaves no living hero in a non-final
 * defender battleground, OnActorDead halts the attackers and clears _m_IsCanGoForward. Execute
 * then waits until every living attacker hero is idle and enters prepare, and OnPrepareState
 * regroups the hero armies. Once all non-normal attackers reach their prepare positions, Execute
 * advances CurBattleGround, assigns new prepare positions and leaves prepare.
 */
using System;
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using Services;
using TrueSync;

namespace SLGBattle
{
    // 游戏玩法
    public class BattleGamePlaySystem : IExecuteSystem, IActorDeadListener, ISkipListener, IPauseListener,
        IPrepareStateListener, IInitializeSystem, ITearDownSystem, IBattleStateListener
    {
        // 战斗的上下文
        private LogicContext _m_logicContext;

        // 元数据的上下文
        private MetaContext m_metaContext;

        // 攻击方的实体
        private HashSet<LogicEntity> _m_attackEntities;

        // 防守方的实体
        private HashSet<LogicEntity> _m_defenseEntities;

        // 当前战斗组的实体
        private HashSet<LogicEntity> _m_curBattlegroundEntities;

        // 仪器的实体
        private HashSet<LogicEntity> _m_apparatus;

        // 城墙的实体
        private HashSet<LogicEntity> _m_towers;

        public BattleGamePlaySystem(Contexts _contexts)
        {
            _m_logicContext = _contexts.logic;
            m_metaContext = _contexts.meta;
            // The attacker and defender sets are fetched once here and reused by every method;
            // nothing refetches them.
            _m_attackEntities = _m_logicContext.GetEntitiesWithActorInstanceComp(Comp.Attacker);
            _m_defenseEntities = _m_logicContext.GetEntitiesWithActorInstanceComp(Comp.Defender);
        }

        #region IInitializeSystem

        // 初始化
        public void Initialize()
        {
            // Battle-state, prepare and death listeners go on the battle entity, while the skip
            // and pause listeners each go on a newly created meta entity.
            _m_logicContext.battleEntity.AddBattleStateListener(this);
            _m_logicContext.battleEntity.AddPrepareStateListener(this);
            _m_logicContext.battleEntity.AddActorDeadListener(this);

            m_metaContext.CreateEntity().AddSkipListener(this);
            m_metaContext.CreateEntity().AddPauseListener(this);
        }

        // C++:析构函数
        public void TearDown()
        {
            // Each removal is guarded by a has-check, so TearDown can run when a listener
            // component is absent.
            if (_m_logicContext.battleEntity.hasBattleStateListener)
                _m_logicContext.battleEntity.RemoveBattleStateListener(this);

            if (_m_logicContext.battleEntity.hasPrepareState)
                _m_logicContext.battleEntity.RemovePrepareStateListener(this);

            if (_m_logicContext.battleEntity.hasActorDeadListener)
                _m_logicContext.battleEntity.RemoveActorDeadListener(this);
        }

        #endregion

        #region IExecuteSystem

        // 更新
        private bool isBattleGroundChg = false; //战场切换判断标识

        /// <summary>
        /// Goes false when a defender wave is cleared and returns to true once every living
        /// attacker hero is idle. While it is false, Execute polls the heroes each frame before
        /// entering prepare.
        /// </summary>
        private bool
            _m_IsCanGoForward =
                true; //判断当前战场选手是否有选手进行技能释放，如果有技能释放，等技能释放成功停止后。再往下走。

        /// <summary>
        /// Delay before the new wave is published, reset to 0.5 after each use. For example, at a
        /// DeltaTime of 0.25 it reaches 0 on the second frame after the switch.
        /// </summary>
        private FP BattleGroundChgTime = 0.5f; // 战场切换后战场延迟显示时间

        public void Execute()
        {
            if (_m_logicContext.battleState.BattleState != BattleState.Doing)
                return;
            // Passing BattleMaxDuration ends the battle here without touching Victory.
            if (_m_logicContext.time.Time > _m_logicContext.time.BattleMaxDuration)
            {
                _m_logicContext.ReplaceBattleState(BattleState.Over);
                return;
            }

            // Replacing the battleground state with its own current value publishes the wave that
            // was already incremented in place when the switch began, but only after the delay.
            if (isBattleGroundChg)
            {
                BattleGroundChgTime -= _m_logicContext.time.DeltaTime;
                if (BattleGroundChgTime <= 0)
                {
                    _m_logicContext.ReplaceBattleGroundState(_m_logicContext.battleGroundState.CurBattleGround);
                    isBattleGroundChg = false;
                    BattleGroundChgTime = 0.5f;
                }
            }

            // Only heroes count here: dead attackers and other types are skipped, and the first
            // living hero not in IDLE stops the check for this frame.
            if (!_m_IsCanGoForward && !_m_logicContext.prepareState.IsPrepare)
            {
                //波次切换逻辑，如果当前有英雄在释放技能。则等待技能释放完毕。
                bool isGo = true;
                foreach (var _entity in _m_attackEntities)
                {
                    if (_entity.isActorDead || _entity.actorInstance.ActorRef.ActorType != EnumActorType.HERO)
                        continue;
                    if (_entity.actorState.ActorState != ESLGActorState.IDLE)
                    {
                        isGo = false;
                        break;
                    }
                }

                if (isGo)
                {
                    _m_IsCanGoForward = true;
                    // Entering prepare is what OnPrepareState here and in AutoFightSystem react
                    // to.
                    _m_logicContext.ReplacePrepareState(true);
                }
            }

            // From here on the code runs only during prepare, once per frame, until the wave
            // switch completes.
            if (!_m_logicContext.prepareState.IsPrepare)
                return;

            //Prepare-->Fight切换波次逻辑
            {
                // 到达最前线才算开始战斗，至少有一方所有单位到达阵地，就开始战斗，否则所有单位继续向前
                bool hasBeginFight = true;
                foreach (var _entity in _m_attackEntities)
                {
                    if (_entity.isActorDead)
                        continue;
                    // Units already marked on place, and dead ones, are skipped, so the switch
                    // happens on the first frame where no living non-normal attacker is still
                    // away. A NORMAL unit that is still moving never holds it up.
                    if (_entity.actorOnPlaceMark.IsOnPlace == false)
                    {
                        // Arrival requires a distance of exactly zero; any positive distance
                        // leaves the unit pending.
                        FP _distance = TSVector2.Distance(_entity.position.value, _entity.actorInstance.PreparePos);
                        if (_distance > 0)
                        {
                            if (_entity.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
                                continue;
                            hasBeginFight = false;
                        }
                        else
                        {
                            // On arrival the unit is marked and set back to DefaultSpeed from the
                            // AdditionSpeed given in OnPrepareState. Non-normal units are also
                            // turned to face (0,0,1).
                            _entity.actorOnPlaceMark.IsOnPlace = true;
                            _entity.ReplaceValocity(_entity.valocity.Value, DMBattleConstant.DefaultSpeed);
                            //在战场波次切换时进入战斗需要将有方向的实体方向设为正对敌方
                            if (_entity.actorInstance.ActorRef.ActorType != EnumActorType.NORMAL)
                            {
                                _entity.ReplaceDirection(0,0,1);
                            }
                        }
                    }
                }

                if (!hasBeginFight)
                    return;

                // 根据每一个战场区域，切换战场
                var _battleGroundState = _m_logicContext.battleGroundState;
                // The pre-increment writes the new wave straight into the component field and uses
                // it. For example, CurBattleGround 1 becomes 2, and 2 is passed to GetPreparePos.
                // No Replace happens here, so the change is published only by the delayed Replace
                // above.
                int _nextBattleGround = ++_battleGroundState.CurBattleGround;
                // Going past 3 only logs a warning; the wave still advances.
                if (_nextBattleGround > 3)
                {
                    Debug.LogWarning("<color=red>异常情况 战斗超过3波！</color>");
                }

                // 切换战场下一波-Start

                isBattleGroundChg = true; // 地图下一波标识符

                // R1:玩家选手、玩宠、护法、死兵进入下一波次的Prepare位置
                // 更新攻击方的下一波次战场
                foreach (var _entity in _m_attackEntities)
                {
                    // Non-normal attackers get a prepare position built from their birth position
                    // and the new wave, while normal units have their AI enabled instead.
                    if (_entity.actorInstance.ActorRef.ActorType != EnumActorType.NORMAL)
                    {
                        _entity.actorInstance.PreparePos =
                            m_metaContext.service.I.BattleUtils.GetPreparePos(_entity.actorInstance.BirthPos,
                                _nextBattleGround);
                    }
                    else
                    {
                        // 开始自动战斗
                        _entity.isAiEnable = true;
                    }

                    // Every attacker, dead or alive, is reset to not on place, so the next prepare
                    // phase measures distances again.
                    _entity.actorOnPlaceMark.IsOnPlace = false;
                }

                // T1:切换到下一波次的战场，开始战斗
                _m_logicContext.ReplacePrepareState(false);

                // 切换战场下一波-End
            }
        }

        #endregion

        #region IActorDeadListener

        /// <summary>
        /// Handles one death. It first checks whether the dead unit's side is wiped out, then, for
        /// a hero or building death, whether its battleground has any living hero left.
        /// </summary>
        public void OnActorDead(LogicEntity _entity)
        {
            // Any exception in this handler is logged and not rethrown.
            try
            {
                var _instanceComp = _entity.actorInstance;
                // The dead unit stops fighting before any of the checks.
                _entity.isFighting = false;

                if (_instanceComp.Comp == Comp.Defender)
                {
                    // 死兵死亡，判断防守方是否还有成员击杀
                    bool _defendKilled = true;
                    foreach (var _defendEntity in _m_defenseEntities)
                    {
                        if (!_defendEntity.isActorDead)
                        {
                            _defendKilled = false;
                            break;
                        }
                    }

                    if (_defendKilled)
                    {
                        //防守方全部被击杀，战斗结束 
                        _m_logicContext.battleState.Victory = true;
                        // A defender wipe sets Victory true. The monitor flag is true outside
                        // replays, and inside a replay only when the recorded head also says
                        // victory.
                        bool _monitorFlag = !m_metaContext.isReplay ||
                                            m_metaContext.replayData.RecordData.Head.Victory == true;
                        _m_logicContext.ReplaceBattleState(BattleState.Over, _monitorFlag);
                    }
                }
                else
                {
                    bool _attackKilled = true;
                    foreach (var _attackEntity in _m_attackEntities)
                    {
                        if (!_attackEntity.isActorDead)
                        {
                            _attackKilled = false;
                            break;
                        }
                    }

                    if (_attackKilled)
                    {
                        // 攻击方全部被击杀，战斗结束 
                        bool _monitorFlag = m_metaContext.isReplay == true &&
                                            m_metaContext.replayData.RecordData.Head.Victory == true;
                        // For an attacker wipe the flag is true only in a replay whose recorded
                        // head says victory, and Victory is left unchanged.
                        _m_logicContext.ReplaceBattleState(BattleState.Over, _monitorFlag);
                    }
                }

                // 处理自动下一波战斗，

                // 1-取消单位自动站位，设置单位的目的地，等待移动后执行自动切换动作
                if (_entity.actorType.Value != EnumActorType.HERO && _entity.actorType.Value != EnumActorType.BUILDING)
                    return;

                // Only hero and building deaths get this far, and any living hero in the same
                // battleground ends the handler. For example, a building dying next to a living
                // hero stops here.
                _m_curBattlegroundEntities = _m_logicContext.GetEntitiesWithActorInstanceBattlegroundID(_instanceComp.BattlegroundID);
                foreach (var _curEntity in _m_curBattlegroundEntities)
                {
                    if (_curEntity.actorType.Value == EnumActorType.HERO && !_curEntity.isActorDead)
                    {
                        //仍然有存活的英雄 就什么都不做
                        return;
                    }
                }

                //仪器死亡
                _m_apparatus = _m_logicContext.GetEntitiesWithActorType(EnumActorType.APPARATUS);
                // With no living hero left, every apparatus in the same battleground is marked
                // dead, and every tower after it.
                foreach (var _appEntity in _m_apparatus)
                {
                    if (_appEntity.actorInstance.BattlegroundID == _instanceComp.BattlegroundID)
                    {
                        _appEntity.isActorDead = true;
                    }
                }

                //死塔
                _m_towers = _m_logicContext.GetEntitiesWithActorType(EnumActorType.TOWER);
                foreach (var _twoEntity in _m_towers)
                {
                    if (_twoEntity.actorInstance.BattlegroundID == _instanceComp.BattlegroundID)
                    {
                        _twoEntity.isActorDead = true;
                    }
                }

                //驻防部队
                if (_instanceComp.Comp == Comp.Defender)
                {
                    // This applies to defender battlegrounds only. The last one, where
                    // BattlegroundID equals MaxBattleNum, returns so that the wipe check above
                    // decides the result. Earlier ones stop every attacker's fighting and
                    // movement.
                    if (_instanceComp.BattlegroundID == _m_logicContext.battle.MaxBattleNum)
                        return; //最后一波， 输出战斗结果
                    foreach (var _defenderEntity in _m_attackEntities)
                    {
                        _defenderEntity.isFighting = false;
                        if (_defenderEntity.hasMove)
                            _defenderEntity.RemoveMove();
                        if (_defenderEntity.hasMoveTarget)
                            _defenderEntity.RemoveMoveTarget();
                    }

                    // Execute picks this up on its next Doing frame and waits for idle heroes
                    // before entering prepare.
                    _m_IsCanGoForward = false;
                }
            }
            catch (Exception _e)
            {
                Debug.LogException(_e);
            }
        }

        #endregion

        #region IPrepareStateListener

        // 战斗准备状态
        public void OnPrepareState(LogicEntity entity, bool IsPrepare)
        {
            // Only the start of prepare is handled; leaving prepare does nothing here.
            if (IsPrepare)
            {
                // Every attacker, including dead ones, has debuffs purified up to the table's
                // per-round level before its movement is set.
                foreach (var _attackEntity in _m_attackEntities)
                {
                    //用于用于净化洗涤城墙debuff
                    m_metaContext.service.I.SkillUtils.PurifyBuff(_attackEntity,_m_logicContext,GeneralTable.Instance.PurifyEachRoundLevel,-1);

                    if (_attackEntity.actorType.Value == EnumActorType.HERO ||
                        _attackEntity.actorType.Value == EnumActorType.APPARATUS)
                    {
                        // Heroes and apparatus head to their prepare position at AdditionSpeed,
                        // and Execute lowers them back to DefaultSpeed on arrival.
                        _attackEntity.ReplaceValocity(_attackEntity.valocity.Value,
                            DMBattleConstant.AdditionSpeed);
                        if (_attackEntity.hasSubordinate)
                        {
                            // Each living subordinate has its AI turned off and is sent to slot i
                            // of a grid sized by the full id count around the leader's PreparePos.
                            // For example, with 4 ids the second id takes slot 1 of 4 even if the
                            // first is dead.
                            for (int i = 0; i < _attackEntity.subordinate.ArmySidList.Count; i++)
                            {
                                uint _armyId = _attackEntity.subordinate.ArmySidList[i];
                                var _subEntity =
                                    _m_logicContext.GetEntityWithActorInstanceInstanceId(_armyId);
                                // Ids with no matching entity are skipped, as are dead
                                // subordinates.
                                if (_subEntity != null && !_subEntity.isActorDead)
                                {
                                    _subEntity.isAiEnable = false;
                                    _subEntity.ReplaceValocity(_subEntity.valocity.Value,
                                        DMBattleConstant.DefaultSpeed);
                                    _subEntity.actorInstance.PreparePos =
                                        m_metaContext.service.I.BattleUtils.GetGridPos(
                                            _attackEntity.subordinate.ArmySidList.Count, i,
                                            _attackEntity.actorInstance.PreparePos, true);
                                    _subEntity.ReplaceMove(_subEntity.position.value,
                                        _subEntity.actorInstance.PreparePos);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region ISkipListener

        public void OnSkip(MetaEntity entity)
        {
            try
            {
                // On skip, normal units on both sides lose AI and mover status; heroes and other
                // types are left as they are. Clearing skip does nothing here.
                if (entity.isSkip)
                {
                    foreach (var _attackEntity in _m_attackEntities)
                    {
                        if (_attackEntity.actorType.Value == EnumActorType.NORMAL)
                        {
                            _attackEntity.isAiEnable = false;
                            _attackEntity.isMover = false;
                        }
                    }

                    foreach (var _defenseEntity in _m_defenseEntities)
                    {
                        if (_defenseEntity.actorType.Value == EnumActorType.NORMAL)
                        {
                            _defenseEntity.isAiEnable = false;
                            _defenseEntity.isMover = false;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                Debug.LogException(_e);
            }
        }

        #endregion

        #region IPauseListener

        // 暂停/继续
        public void OnPause(MetaEntity entity)
        {
            try
            {
                // Pausing maps to Stopping and resuming to Doing, and Execute here and in
                // AutoFightSystem return early while Stopping.
                if (entity.isPause)
                {
                    _m_logicContext.ReplaceBattleState(BattleState.Stopping);
                }
                else
                {
                    _m_logicContext.ReplaceBattleState(BattleState.Doing);
                }
            }
            catch (Exception _e)
            {
                Debug.LogException(_e);
            }
        }

        #endregion

        #region IBattleStateListener

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            // Every entry into Doing, including a resume after pause, checks both sides for a wipe
            // using the same monitor-flag rules as OnActorDead. A side with no entities counts as
            // wiped, since each flag starts true.
            if (BattleState == BattleState.Doing)
            {
                // 实时战斗检测
                bool _defendKilled = true;
                foreach (var _defendEntity in _m_defenseEntities)
                {
                    if (!_defendEntity.isActorDead)
                    {
                        _defendKilled = false;
                        break;
                    }
                }

                if (_defendKilled)
                {
                    //防守方全部被击杀，战斗结束 
                    _m_logicContext.battleState.Victory = true;
                    bool _monitorFlag = !m_metaContext.isReplay || m_metaContext.replayData.RecordData.Head.Victory;
                    _m_logicContext.ReplaceBattleState(BattleState.Over, _monitorFlag);
                }

                bool _attackKilled = true;
                foreach (var _attackEntity in _m_attackEntities)
                {
                    if (!_attackEntity.isActorDead)
                    {
                        _attackKilled = false;
                        break;
                    }
                }

                if (_attackKilled)
                {
                    // 攻击方全部被击杀，战斗结束 
                    bool _monitorFlag = m_metaContext.isReplay && m_metaContext.replayData.RecordData.Head.Victory;
                    _m_logicContext.ReplaceBattleState(BattleState.Over, _monitorFlag);
                }
            }
        }

        #endregion
    }
}
