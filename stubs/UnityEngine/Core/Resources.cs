// Stand-in for UnityEngine.Resources (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public static class Resources
    {
        internal static void reset()
        {
        }
    }
}
