/*
 * A logic-context component holding a list of uint army ids for its entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    public class SubordinateComponent : IComponent
    {
        public List<uint> ArmySidList;
    }
}
