// Stand-in for UnityEngine.SceneManagement: a scene is a name, loading keeps it (the engine is not rebuilt; see README).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string _m_name;
        internal int _m_index;

        public string name { get { return _m_name ?? ""; } }
        public int buildIndex { get { return _m_index; } }
        public bool isLoaded { get { return _m_name != null; } }
        public bool IsValid() { return _m_name != null; }
    }

    public static class SceneManager
    {
        static Scene _g_active = new Scene { _m_name = "Main", _m_index = 0 };

        public static Scene GetActiveScene()
        {
            return _g_active;
        }

        internal static void reset()
        {
            _g_active = new Scene { _m_name = "Main", _m_index = 0 };
        }
    }
}
