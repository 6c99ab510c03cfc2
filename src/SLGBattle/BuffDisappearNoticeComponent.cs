/*
 * Event-raising logic component naming a hero instance and the buff id that left it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class BuffDisappearNoticeComponent : IComponent
    {
        public uint HeroInstanceId;
        public long BuffID;
    }
}
