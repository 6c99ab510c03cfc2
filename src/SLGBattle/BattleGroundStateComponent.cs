/*
 * Unique event-raising singleton storing the current battleground as an integer.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class BattleGroundStateComponent : IComponent
    {
        public int CurBattleGround;
    }
}
