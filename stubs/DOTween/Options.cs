// Stand-in for DG.Tweening.Plugins.Options, which src names in a using line only; a namespace reaches another assembly only through a type.
namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions
    {
    }
}
