/*
 * Logic component holding an actor's hit points as a TrueSync fixed-point value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class ActorHp : IComponent
    {
        public FP Hp;
    }
}
