/*
 * Skill cooldown entry pairing a skill id with its cooldown time.
 */
namespace SLGBattle
{
	using UnityEngine;
    using TrueSync;

    public struct SkillCooldown
    {
        public int SkillId;
        public FP CoolDownTime;
    }
}
