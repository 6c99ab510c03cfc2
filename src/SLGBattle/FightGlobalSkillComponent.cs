/*
 * Unique singleton tracking, separately for attacker and defender, whether a global skill is in
 * release and its FP release time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    public class FightGlobalSkillComponent : IComponent
    {
        public bool IsAttackerGSkillInRelease;
        public FP AttackerInReleaseTime;
        public bool IsDefenderGSkillInRelease;
        public FP DefenderInReleaseTime;
    }
}
