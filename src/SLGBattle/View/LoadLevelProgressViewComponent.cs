/*
 * A unique view-context component holding the level load's progress value and its done flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle.View
{
    [ViewAttribute]
    [Unique]
    public class LoadLevelProgressViewComponent : IComponent
    {
        public float Progress;
        public bool IsDone;
    }
}
