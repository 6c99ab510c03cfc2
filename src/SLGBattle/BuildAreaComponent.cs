using Entitas;

namespace SLGBattle
{
    // Read by ActorAISystem.InitBattleStart; it has no slot in LogicComponentsLookup, so no Logic entity carries it.
    public class BuildAreaComponent : IComponent
    {
        public int MaxRange;
        public int MinRange;
    }
}
