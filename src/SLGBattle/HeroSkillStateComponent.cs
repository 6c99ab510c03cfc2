/*
 * Unique event-raising singleton holding a HeroSkillState and the hero instance id it refers to.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using SLGGame;

namespace SLGBattle
{
    [Unique]
    [Event(false)]
    [LogicAttribute]
    public class HeroSkillStateComponent : IComponent
    {
        public HeroSkillState HeroSkillStatus;
        public uint HeroInstanceID;
    }
}
