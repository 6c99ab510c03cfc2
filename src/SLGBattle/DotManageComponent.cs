/*
 * Tracks damage-over-time entries for each hero. DotManageComponent is indexed uniquely by hero
 * instance id and holds a list of DotInfo records. Each record stores its releaser, buff and
 * effect data, fixed-point timing values, a trigger count and parameters, all set through one
 * constructor.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    public class DotManageComponent : IComponent
    {
        /// <summary>
        /// Primary entity index, so each hero instance id maps to at most one DotManage entity.
        /// </summary>
        [PrimaryEntityIndex]
        public uint HeroInstanceId;

        /// <summary>
        /// One entry per active damage-over-time effect on this hero; the list object is supplied
        /// by whoever adds the component.
        /// </summary>
        public List<DotInfo> DotInfoList;
    }


    public class DotInfo
    {
        public uint ReleaserID;//释放者ID
        public int ReleaserRefID;//释放者配置ID
        public Buff BuffData;
        public Effect EffectData;//持续性伤害动画
        public FP StartTime;
        public FP DurationTime;
        public FP LastTriggerTime;
        public FP IntervalTime;
        public int TriggerCount;
        public List<DotParameter> ParameterList;
        public bool IsCastSkill; //持续性伤害是否是技能带来的

        /// <summary>
        /// Copies each argument into its matching field one to one, with no checks. The parameter
        /// list is stored by reference, so later changes the caller makes to that list also show
        /// here.
        /// </summary>
        public DotInfo(uint _releaserID, int _releaserRefID, Buff _buffData, Effect _effectData, FP _startTime, FP _durationTime, FP _lastTriggerTime, FP _intervalTime, int _triggerCount, List<DotParameter> _parameterList, bool _isCastSkill)
        {
            ReleaserID = _releaserID;
            ReleaserRefID = _releaserRefID;
            BuffData = _buffData;
            StartTime = _startTime;
            DurationTime = _durationTime;
            LastTriggerTime = _lastTriggerTime;
            IntervalTime = _intervalTime;
            TriggerCount = _triggerCount;
            ParameterList = _parameterList;
            EffectData = _effectData;
            IsCastSkill = _isCastSkill;
        }
    }
}
