/*
 * Unique singleton holding one boolean flag, IsAutoFight, for the context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [Unique]
    [LogicAttribute]
    public class AutoFightComponent : IComponent
    {
        public bool IsAutoFight;
    }
}
