/*
 * Parameter triple: an FP value, a damage type and an effect type.
 */
namespace SLGBattle
{
    using TrueSync;

    public struct DotParameter
    {
        public FP ParameterVale;
        public EWCGDmgType DmgType;
        public EWCGEffectType EffectType;
    }
}
