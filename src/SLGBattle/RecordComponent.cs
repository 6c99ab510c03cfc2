/*
 * A Meta-context record of one command: its logic entity, component index and component.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [MetaAttribute]
    [Event(false)]
    public class RecordComponent : IComponent
    {
        public LogicEntity CommandEntity;
        public int CommandComponentIndex;
        public IComponent CommandComponent;
    }
}
