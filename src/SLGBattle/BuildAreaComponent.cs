using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    // A build area of the battle by its id; ActorAISystem.InitBattleStart reads area 11's range for the defenders.
    [LogicAttribute]
    public class BuildAreaComponent : IComponent
    {
        [PrimaryEntityIndex]
        public int Id;
        public int MaxRange;
        public int MinRange;
    }
}
