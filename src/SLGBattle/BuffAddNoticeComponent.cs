/*
 * Event-raising logic component recording one buff landing: caster and target instance ids, skill,
 * buff id, effect row, start time, duration and whether a skill cast applied it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class BuffAddNoticeComponent : IComponent
    {
        public uint CastInstanceId;
        public uint InjuredInstanceId;
        public int SkillID;
        public long BuffID;
        public SLGGame.RefData.Effect EffectInfo;
        public FP StartTime;
        public FP DurationTime;
        public bool IsCastSkill;
    }
}
