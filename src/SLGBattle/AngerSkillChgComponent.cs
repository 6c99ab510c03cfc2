/*
 * Event component carrying a hero instance id and an FP value; its listeners fire on add, at
 * priority 1.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false, EventType.Added, 1)]
    public class AngerSkillChgComponent : IComponent
    {
        public uint HeroInstanceId;
        public FP AngerVale;
    }
}
