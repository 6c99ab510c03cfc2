/*
 * Id of the actor this one follows, plus a z position. Creation starts it at id 0 and the birth
 * position's y.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    public class FollowComponent : IComponent
    {
        public uint FollowId;
        public FP FollowPosZ;
    }
}
