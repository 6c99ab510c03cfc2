/*
 * Logic component holding the instance id of the entity's attack target.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class AttacktargetComponent : IComponent
    {
        public uint AttackTargetId;
    }
}
