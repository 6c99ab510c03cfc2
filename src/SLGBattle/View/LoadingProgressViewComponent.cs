/*
 * A unique view-context component holding the view loading's progress value and whether it has
 * finished.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle.View
{
    [ViewAttribute]
    [Unique]
    public class LoadingProgressViewComponent : IComponent
    {
        public float ViewProgress;
        public bool ViewIsDone;
    }
}
