/*
 * A logic-context component storing a single uint owner id for its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class SummonerComponent : IComponent
    {
        public uint OwnerId;
    }
}
