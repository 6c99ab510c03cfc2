/*
 * Holds an entity's current actor state as an ESLGActorState, with generated event listeners.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using SLGGame;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(true)]
    public sealed class ActorStateComponent : IComponent
    {
        public ESLGActorState ActorState;//死亡-待机-施法-技能-移动
    }
}
