/*
 * Holds the battle's IServices as a unique Meta component; Services.Initialize sets it through
 * ReplaceService.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [MetaAttribute]
    [Unique]
    public class ServiceComponent : IComponent
    {
        public SLGBattle.IServices I;
    }
}
