/*
 * Holds a BattleRecord as the unique component of the Meta context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [MetaAttribute]
    [Unique]
    public class ReplayDataComponent : IComponent
    {
        public SLGBattle.BattleRecord RecordData;
    }
}
