/*
 * Sets up the battle-wide logic components once a battle entity exists, then on every tick drives
 * loading in three steps: it asks for the level to load, queues the creation of every actor once
 * the level part is done, and moves the battle from Loading to Doing when loading finishes. The
 * tick steps share the logic loading entity with LoadLevelSystem and LoadActorsSystem.
 * LoadLevelSystem raises its progress to 0.5. This class then records how many actors to expect,
 * and LoadActorsSystem uses that count to fill the rest of the bar. Initialize must run before
 * Execute, because the two working collections are only created there.
 */
using Entitas;
using SLGGame;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace SLGBattle
{
    public class BattleInitSystem : IInitializeSystem, IExecuteSystem, ISystem
    {
        private readonly LogicContext _logic;
        private readonly ViewContext _view;
        private readonly Contexts _m_Contexts;

        /// <summary>
        /// Apparatus actors held back during the first pass over the create list, so that each one
        /// can be checked against the final hero count of its battleground.
        /// </summary>
        private List<ActorCreateInfo> _m_TempApparatusList;
        /// <summary>
        /// Count of living heroes per BattlegroundID, filled in LoadActors. A key is first added
        /// with 1 and then only incremented.
        /// </summary>
        private Dictionary<int, int> _m_TeampHeroCpunt;

        public BattleInitSystem(Contexts contexts)
        {
            _m_Contexts = contexts;
            _logic = contexts.logic;
            _view = contexts.view;
        }

        public void Initialize()
        {
            var battle = _logic.battleEntity;
            // With no battle entity, it logs and returns before the collections are created or any
            // component is set.
            if (battle == null)
            {
                Services.Debug.LogError("无战场数据");
                return;
            }

            _m_TempApparatusList = new List<ActorCreateInfo>();
            _m_TeampHeroCpunt = new Dictionary<int, int>();

            // Resets every battle singleton to its starting value. Replace adds the component when
            // it is missing and overwrites it otherwise, so this also works on a context that
            // already holds them.
            _logic.ReplaceSkillReleaseSwitch(false);
            _logic.ReplaceAttackerGSSwitch(false, 0);
            _logic.ReplaceDefenderGSSwitch(false, 0);
            _logic.ReplaceBattleProces(BattleProces.None);
            // The battle stays in Loading until UpdateLoadingState sees IsDone and switches it to
            // Doing.
            _logic.ReplaceBattleState(BattleState.Loading, false);
            _logic.ReplaceBattleGroundState(1);
            _logic.ReplacePrepareState(false);
            _logic.ReplaceHeroSkillState(HeroSkillState.None, 0);
            _logic.ReplaceActorHierarchy(0u, 0);
            _logic.ReplacePlayerSkillState(PlayerSkillState.None, 0);
            // Builds the attacker's and the defender's two-slot skill info from the battle's
            // per-side data.
            _logic.ReplacePlayerSkillMessage(InitPlayerSkillInfo(_logic.battle.AttackInfo), InitPlayerSkillInfo(_logic.battle.DefenceInfo));
            _logic.ReplaceSkillDamageAllInfo(new Dictionary<uint, SkillDamageInfo>());
            _logic.ReplaceAutoFight(false);
            _logic.ReplaceFightGlobalSkill(false, 0, false, 0);

            // 战场Loading进度
            var loadingEntity = _logic.CreateEntity();
            // Logic loading bar starts at progress 0 and not done. LoadLevelSystem sets it to 0.5,
            // and LoadActorsSystem moves it from there to 1.
            loadingEntity.AddLoading(0, false);

            // 若有表现，创建 表现部分的 战场Loading进度
            if (battle.battle.HasView)
            {
                // The view-side progress entity exists only in battles with a view, which is the
                // only case where IsDone reads it.
                var loadingProgressView = _view.CreateEntity();
                loadingProgressView.AddLoadingProgressView(0, false);
            }
        }

        /// <summary>
        /// Builds both skill slots the same way. Skill id 0 means an empty slot with cooldown 0 and
        /// no table lookup. Any other id takes its cooldown from SkillReleaseTime of the
        /// AstrologyTypeDoc row with that key. Id, level and cooldown are passed into
        /// PlayerSkillInfo, and the last flag is always false.
        /// </summary>
        private PlayerBaseInfo InitPlayerSkillInfo(PlayrerBattleInfo _battleInfo)
        {
            PlayerBaseInfo _playerBaseInfo = new PlayerBaseInfo();
            //获得数据表中的技能cd
            int SkillOneCd;
            if (_battleInfo.SkillOne == 0)
            {
                SkillOneCd = 0;
            }
            else
            {
                AstrologyTypeDoc _doc = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_battleInfo.SkillOne);
                SkillOneCd = _doc.SkillReleaseTime;
            }
            PlayerSkillInfo _playerSkillInfo = new PlayerSkillInfo(_battleInfo.SkillOne, _battleInfo.SkillOneLvl,
                           SkillOneCd, false);
            _playerBaseInfo.SkillInfo1 = _playerSkillInfo;

            // Second slot, same rule as the first: id 0 gives cooldown 0 without touching the
            // table.
            int SkillTwoCd;
            if (_battleInfo.SkillTwo == 0)
            {
                SkillTwoCd = 0;
            }
            else
            {
                AstrologyTypeDoc _doc = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_battleInfo.SkillTwo);
                SkillTwoCd = _doc.SkillReleaseTime;
            }
            PlayerSkillInfo _playerSkillInfoTwo = new PlayerSkillInfo(_battleInfo.SkillTwo, _battleInfo.SkillTwoLvl,
                                                  SkillTwoCd, false);

            _playerBaseInfo.SkillInfo2 = _playerSkillInfoTwo;
            return _playerBaseInfo;
        }

        /// <summary>
        /// 加载关卡
        /// </summary>
        public void LoadLevel()
        {
             // Execute calls this on every tick, and the hasLoadLevel guard keeps it to a single
             // LoadLevel entity, which LoadLevelSystem reacts to.
             if (!_logic.hasLoadLevel)
                 _logic.CreateEntity().AddLoadLevel(_logic.battle.LevleId);
        }

        /// <summary>
        /// Tells whether actors may be queued now. Without a view it waits for the logic progress
        /// to equal 0.5, the value LoadLevelSystem writes. With a view it waits for the view's
        /// level-load progress to report IsDone. The isLoadActors flag makes it return true at most
        /// once.
        /// </summary>
        public bool NeedLoadActors()
        {
            var _bool = false;
            if (!_logic.battle.HasView)
            {
                _bool = FloatUtil.Equal(_logic.loading.Progress, 0.5f);
            }
            else
            {
                _bool = _view.hasLoadLevelProgressView
                    && _view.loadLevelProgressView.IsDone;
            }
            
            //20180524  添加了表现时， 服务器也创建英雄。
            return _bool && (!_logic.isLoadActors);
        }


        /// <summary>
        /// Runs once, in two passes over ActorCreateInfoList. The first pass queues creation
        /// commands and tallies the expected counts in RecordRealNumber: SeverlCombatNumber for
        /// battles without a view and ClientCombatNumber for battles with one. The second pass
        /// handles the held-back apparatus. For example, one living hero with ArmyNum 4 plus one
        /// building gives a server count of 2 and a client count of 5 + 7 = 12.
        /// </summary>
        public void LoadActors()
        {
            if (NeedLoadActors())
            {
                if (_logic.isLoadActors)
                {
                    return;
                }
                // The flag is set before anything is queued, so later ticks return early from
                // NeedLoadActors.
                _logic.isLoadActors = true;
                // Both counts start at zero, because the loop below only adds to them.
                _logic.ReplaceRecordRealNumber(0, 0);
                for (var i = 0; i < _logic.battle.ActorCreateInfoList.Count; i++)
                {
                    var _actorData = _logic.battle.ActorCreateInfoList[i];
                    // The actor table row gives the type used for the switch and, for heroes,
                    // ArmyNum.
                    var _innerData = ActorTable.ActorsByKey(_actorData.ActorRefId);
                    switch (_innerData.ActorType)
                    {
                        case EnumActorType.HERO:
                            // Heroes with Hp 0 or less are neither created nor counted, and they
                            // add nothing to their battleground's hero count.
                            if (_logic.battle.ActorCreateInfoList[i].ActorPropertie.Hp > 0)
                            {
                                if (_m_TeampHeroCpunt.ContainsKey(_logic.battle.ActorCreateInfoList[i].BattlegroundID))
                                {
                                    _m_TeampHeroCpunt[_logic.battle.ActorCreateInfoList[i].BattlegroundID] += 1;
                                }
                                else
                                {
                                    _m_TeampHeroCpunt.Add(_logic.battle.ActorCreateInfoList[i].BattlegroundID, 1);
                                }

                                CreateActorCommandSystem.AddCommand(_m_Contexts, _logic.battle.ActorCreateInfoList[i]);
                                //2018-6-13 将英雄实际要加载的部分数量 记录于此。(无兵种战，英雄个数即可)
                                _logic.recordRealNumber.SeverlCombatNumber += 1;
                                _logic.recordRealNumber.ClientCombatNumber += 1;
                                // In a view battle a hero counts once for itself and once for each
                                // of its ArmyNum soldiers.
                                _logic.recordRealNumber.ClientCombatNumber += _innerData.ArmyNum;
                            }
                            break;
                        case EnumActorType.APPARATUS:
                            // Apparatus is only collected here. Whether it is created depends on
                            // hero counts that later entries in the list may still change.
                            _m_TempApparatusList.Add(_logic.battle.ActorCreateInfoList[i]);
                            break;
                        case EnumActorType.BUILDING:
                            CreateActorCommandSystem.AddCommand(_m_Contexts, _logic.battle.ActorCreateInfoList[i]);
                            _logic.recordRealNumber.SeverlCombatNumber += 1;
                            _logic.recordRealNumber.ClientCombatNumber += 1;
                            // A building adds 1 to the server count and 1 + 6 = 7 to the client
                            // count.
                            _logic.recordRealNumber.ClientCombatNumber += 6;
                            break;
                        default:     
                            // Any other actor type counts as one on both sides.
                            CreateActorCommandSystem.AddCommand(_m_Contexts, _logic.battle.ActorCreateInfoList[i]);
                            _logic.recordRealNumber.SeverlCombatNumber += 1;
                            _logic.recordRealNumber.ClientCombatNumber += 1;
                            break;
                    }
                }

                // An apparatus is created and counted only when its BattlegroundID has at least
                // one living hero. For example, an apparatus on battleground 2 with no living hero
                // there is dropped, and it does not raise the expected totals either.
                for (var i = 0; i < _m_TempApparatusList.Count; i++)
                {
                    //是带有机关战阵营 才添加急救机关
                    if (_m_TeampHeroCpunt.ContainsKey(_m_TempApparatusList[i].BattlegroundID))
                    {
                        if (_m_TeampHeroCpunt[_m_TempApparatusList[i].BattlegroundID] > 0)
                        {
                            CreateActorCommandSystem.AddCommand(_m_Contexts, _m_TempApparatusList[i]);
                            _logic.recordRealNumber.SeverlCombatNumber += 1;
                            _logic.recordRealNumber.ClientCombatNumber += 1; 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without a view, done means the logic loading entity's IsDone, which LoadActorsSystem
        /// sets when progress reaches 1. With a view, it means ViewIsDone on the view progress
        /// entity created in Initialize.
        /// </summary>
        public bool IsDone()
        {
            var _bool = false;
            if (!_logic.battle.HasView)
            {
                _bool = _logic.loading.IsDone;
            }
            else
            {
                _bool = _view.loadingProgressView.ViewIsDone;
            }

            return _bool;
        }

        private void UpdateLoadingState()
        {
            // Once done, this holds on later ticks too, so the Doing state and
            // ActorLoadingCompleted are replaced again on every tick after that.
            if (IsDone())
            {
                _logic.ReplaceBattleState(BattleState.Doing, false);
                _logic.ReplaceBattleProces(BattleProces.ActorLoadingCompleted);
            }
        }

        public void Execute()
        {
            // Order per tick: request the level, queue actors if the level part is done, then
            // check whether loading is complete.
            LoadLevel();
            LoadActors();

            UpdateLoadingState();
        }
    }
}
