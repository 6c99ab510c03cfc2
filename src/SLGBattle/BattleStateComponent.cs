/*
 * Unique event-raising singleton pairing the current BattleState with the Victory flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    [Event(false)]
    public class BattleStateComponent : IComponent
    {
        public BattleState BattleState;
        public bool Victory;//真表示已获得胜利,假表示已失败
    }
}
