/*
 * Pairs a skill id with an owner instance id that is stored as int, unlike the uint owner id in
 * SkillComponent.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    // 角色施放技能
    [Logic]
    public class HeroSkillComponent : IComponent
    {
        public int SkillID;
        public int OwerInstanceId;
    }
}
