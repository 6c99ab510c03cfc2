/*
 * A logic-context component holding a list of SkillCooldown entries for its entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class SkillCooldownComponent : IComponent
    {
        public List<SkillCooldown> CooldownData;
    }
}
