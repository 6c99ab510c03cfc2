/*
 * Unique event-raising singleton holding the player skill state and the skill id it refers to.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using SLGGame;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class PlayerSkillStateComponent : IComponent
    {
        public PlayerSkillState PlayerSkillStatus;
        public int SkillID;
    }
}
