/*
 * Event component holding the fixed-point timing of a player skill cast and a flag marking whether
 * its damage step has run.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [LogicAttribute]
    public class PlayerSkillComponent : IComponent
    {
        public FP CastTime;// 施放时间
        public FP Duration;// 动作时间
        public FP HitDelay;// 伤害滞后时间
        public bool IsHited;//最终伤害是否已经产生

    }
}
