/*
 * Records a battle for replay. Initialize builds a header with the date and time, level, random
 * seed and a battle count of at least 1, creates the record list, marks the meta context as
 * recording, registers itself as the record listener and hands the recorder entity a BattleRecord
 * that shares that list. Each OnRecord call appends one serialized command stamped with the
 * current frame, then destroys the meta entity it came with. The reactive Execute watches the
 * battle state; on Over it completes the header and writes the initial actors, per-actor results,
 * city wall state and both sides' battle info into the meta replay data. Initialize must run
 * before any OnRecord or battle end, since both use the list and header it creates.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    public class RecorderSystem : ReactiveSystem<LogicEntity>, IInitializeSystem, ITearDownSystem, IRecordListener
    {
        #region Recorder

        private LogicContext _m_logic;
        private MetaContext m_meta;
        /// <summary>
        /// Created in Initialize and completed in BattleOver with the frame count, result and
        /// battle type.
        /// </summary>
        private RecordHead _m_battleHead;
        /// <summary>
        /// This same list instance is the Data of the BattleRecord given to the recorder entity, so
        /// records appended later show up there without being handed over again.
        /// </summary>
        private List<RecordData> _m_recordDataList;
        public RecorderSystem(Contexts contexts) : base(contexts.logic)
        {
            _m_logic = contexts.logic;
            m_meta = contexts.meta;
        }

        #endregion

        public void Initialize()
        {
            RecordHead head = new RecordHead();
            // The string follows the current culture's short date and long time patterns.
            head.DateTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            head.LevelId = _m_logic.battle.LevleId;
            head.RandomSeed = m_meta.service.I.randSeed;
            // Clamped so the header always claims at least one battle; for example, a MaxBattleNum
            // of 0 is stored as 1.
            head.MaxBattleCount = SlgMathf.Max(1, _m_logic.battle.MaxBattleNum);
            _m_battleHead = head;
            _m_recordDataList = new List<RecordData>();
            m_meta.isRecorder = true;
            m_meta.recorderEntity.AddRecordListener(this);


            BattleRecord battleRecord = new BattleRecord()
            {
                Head = _m_battleHead,
                Data = _m_recordDataList
            };
            m_meta.recorderEntity.AddReplayData(battleRecord);
        }

        public void TearDown()
        {
        }

        public void OnRecord(MetaEntity entity, LogicEntity commandEntity, int commandComponentIndex,
            IComponent commandComponent)
        {
            // ComponentType holds the component's name, looked up by its index; ReplaySystem
            // matches these names to rebuild the commands, and FrameCount is the frame at which it
            // replays them.
            var record = new RecordData()
            {
                FrameCount = (int)_m_logic.time.FrameCount,
                ComponentType = LogicComponentsLookup.componentNames[commandComponentIndex],
                ComponentInfo = Services.JsonService.ToJson(commandComponent),
            };
            _m_recordDataList.Add(record);
            // The meta entity is destroyed once its command is stored, so each record event is
            // written only once.
            entity.Destroy();
        }

        /// <summary>
        /// Reused across BattleOver calls and cleared rather than reallocated; because it is also
        /// assigned as FinalActors, clearing it also empties the list already published there.
        /// </summary>
        private List<ActorFinalInfo> _m_ActorFinalInfoList;

        /// <summary>
        /// Runs for any change to the battle state; a state other than Doing, Stopping (a pause) or Over throws.
        /// </summary>
        protected override void Execute(List<LogicEntity> entities)
        {
            BattleState state = _m_logic.battleState.BattleState;
            switch (state)
            {
                    case BattleState.Doing:
                    case BattleState.Stopping:
                        break;
                    case BattleState.Over:
                        BattleOver();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Every collected entity passes; Execute ignores the entities and reads the shared battle
        /// state instead.
        /// </summary>
        protected override bool Filter(LogicEntity entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            // Collects whenever the BattleState component is added or replaced.
            return context.CreateCollector(LogicMatcher.BattleState);
        }

        private void BattleOver()
        {
            _m_battleHead.TotalFrameCount = (ushort)_m_logic.time.FrameCount;
            _m_battleHead.Victory = _m_logic.battleState.Victory;
            _m_battleHead.BattleType = _m_logic.battle.BattleType;
            m_meta.replayData.RecordData.InitActors = _m_logic.battle.ActorCreateInfoList;
            m_meta.replayData.RecordData.Head = _m_battleHead;
            if (_m_ActorFinalInfoList == null)
            {
                _m_ActorFinalInfoList = new List<ActorFinalInfo>();
            }
            else
            {
                _m_ActorFinalInfoList.Clear();
            }
            CityWallInfo mCityWallInfo = new CityWallInfo();
            var dictionary = _m_logic.skillDamageAllInfo.DicSkillDamageAllInfo;
            // Each created actor is classified by its type in the reference table; types other
            // than hero, apparatus and building add nothing.
            for (int i = 0; i < _m_logic.battle.ActorCreateInfoList.Count; i++)
            {
                var actorCreateInfo = _m_logic.battle.ActorCreateInfoList[i];
                var actor = SLGGame.RefData.ActorTable.ActorsByKey(actorCreateInfo.ActorRefId);
                switch (actor.ActorType)
                {
                    case SLGGame.RefData.EnumActorType.HERO:
                        ActorFinalInfo info = new ActorFinalInfo();
                        info.ActorSid = _m_logic.battle.ActorCreateInfoList[i].ActorSid;
                        info.ActorRefId = _m_logic.battle.ActorCreateInfoList[i].ActorRefId;
                        info.Comp = _m_logic.battle.ActorCreateInfoList[i].Comp;

                        // Heal, damage taken and damage dealt come from the skill damage table,
                        // truncated to int; heroes absent from the table keep whatever values the
                        // new info object starts with.
                        if (dictionary.ContainsKey(info.ActorSid))
                        {
                            info.TotalHeal = (int) dictionary[info.ActorSid].TotalHeal;
                            info.BearDamage = (int)dictionary[info.ActorSid].TotalBeHurt;
                            info.ExportDamage = (int) dictionary[info.ActorSid].TotalSkillDamage;
                        }
                        var entity = _m_logic.GetEntityWithActorInstanceInstanceId(_m_logic.battle.ActorCreateInfoList[i].ActorSid);
                        //entity为null表示英雄已死亡
                        if (entity == null || entity.isActorDead)
                        {
                            info.RemainingSoldier = 0;
                            info.BekilledSoldier = _m_logic.battle.ActorCreateInfoList[i].ActorPropertie.MaxTroops;
                        }
                        else
                        {
                            // Remaining soldiers are HP divided by HP per soldier, truncated: Hp
                            // 2500 with SoldierHp 100 and MaxTroops 40 gives 25 remaining and 15
                            // killed; a SoldierHp of 0 gives 0 remaining instead of dividing by
                            // zero.
                            info.RemainingSoldier = _m_logic.battle.ActorCreateInfoList[i].ActorPropertie.SoldierHp ==0? 0 :(int) (entity.actorHp.Hp /
                                                                                                                            _m_logic.battle.ActorCreateInfoList[i].ActorPropertie.SoldierHp);
                            info.BekilledSoldier = _m_logic.battle.ActorCreateInfoList[i].ActorPropertie.MaxTroops - info.RemainingSoldier;

                        }

                        _m_ActorFinalInfoList.Add(info);
                        break;
                    case SLGGame.RefData.EnumActorType.APPARATUS:
                        // Apparatus entries carry only damage dealt; no heal, damage taken or
                        // troop counts are filled in.
                        ActorFinalInfo _actorFinalInfo = new ActorFinalInfo();
                        _actorFinalInfo.ActorSid = _m_logic.battle.ActorCreateInfoList[i].ActorSid;
                        _actorFinalInfo.ActorRefId = _m_logic.battle.ActorCreateInfoList[i].ActorRefId;
                        _actorFinalInfo.Comp = _m_logic.battle.ActorCreateInfoList[i].Comp;
                        if (dictionary.ContainsKey(_actorFinalInfo.ActorSid))
                        {
                            _actorFinalInfo.ExportDamage = (int) dictionary[_actorFinalInfo.ActorSid].TotalSkillDamage;
                        }
                        _m_ActorFinalInfoList.Add(_actorFinalInfo);
                        break;
                    case SLGGame.RefData.EnumActorType.BUILDING:
                        // Only one CityWallInfo is kept, so if several buildings are listed, the
                        // last one's values remain.
                        mCityWallInfo.ActorRefId = _m_logic.battle.ActorCreateInfoList[i].ActorRefId;
                        mCityWallInfo.ActorSid = _m_logic.battle.ActorCreateInfoList[i].ActorSid;
                        var  cityWallEntity = _m_logic.GetEntityWithActorInstanceInstanceId(
                            _m_logic.battle.ActorCreateInfoList[i].ActorSid);
                        if (cityWallEntity==null|| cityWallEntity.isActorDead)
                        {
                            mCityWallInfo.RemainHP = 0;
                        }
                        else
                        {
                            // A live wall without an HP component leaves RemainHP at whatever the
                            // new CityWallInfo set it to.
                            if (cityWallEntity.hasActorHp)
                            {
                                mCityWallInfo.RemainHP = cityWallEntity.actorHp.Hp;
                            }
                        }
                        break;
                    default:
                        break;
                }
                
            }
            // The results are published only here, after the loop, together with both sides'
            // battle info from the battle component.
            m_meta.replayData.RecordData.FinalActors = _m_ActorFinalInfoList;
            m_meta.replayData.RecordData.CityWall = mCityWallInfo;
            m_meta.replayData.RecordData.EnemyBattleInfo = _m_logic.battle.DefenceInfo;
            m_meta.replayData.RecordData.MyBattleInfo = _m_logic.battle.AttackInfo;
        }

        private void BattleReportProcessCallback(bool _succeed)
        {
            if (_succeed)
            {
            }
        }
    }
}
