// Stand-in for UnityEngine.PlayerPrefs (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static void reload()
        {
        }
    }
}
