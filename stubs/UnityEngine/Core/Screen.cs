// Stand-in for UnityEngine.Screen: a fixed 1280x720 landscape screen (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }
}
