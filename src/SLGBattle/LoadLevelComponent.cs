/*
 * Unique singleton naming, by integer LevelId, the level to load.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    public class LoadLevelComponent : IComponent
    {
        public int LevelId;
    }
}
