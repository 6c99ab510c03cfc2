/*
 * Event-raising snapshot of one instance's remaining, wounded and killed hp, as floats.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class InformationComponent : IComponent
    {
        public uint InstanceId;
        public float RemainingHP;
        public float WoundedHP;
        public float BekilledHP;
    }
}
