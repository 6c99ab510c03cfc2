/*
 * Unique singleton mapping uint keys to SkillDamageInfo totals: current and total skill damage,
 * total healing and total damage taken, all fixed-point.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using TrueSync;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    public class SkillDamageAllInfoComponent : IComponent
    {
        public Dictionary<uint, SkillDamageInfo> DicSkillDamageAllInfo;
    }

    public class SkillDamageInfo
    {
        public FP CurSkillDamage;
        public FP TotalSkillDamage;
        public FP TotalHeal;
        public FP TotalBeHurt;
    }
}
