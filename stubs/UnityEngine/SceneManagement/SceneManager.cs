// Stand-in for UnityEngine.SceneManagement: a scene is a name; loading keeps it and is done at once (the engine is not rebuilt; see README).

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string _m_name;
        internal int _m_index;

        public string name { get { return _m_name ?? ""; } }
        public string path { get { return "Assets/Scenes/" + name + ".unity"; } }
        public int buildIndex { get { return _m_index; } }
        public bool isLoaded { get { return _m_name != null; } }
        public bool IsValid() { return _m_name != null; }

        public GameObject[] GetRootGameObjects()
        {
            System.Collections.Generic.List<GameObject> l = new System.Collections.Generic.List<GameObject>();
            foreach (GameObject go in Engine.sceneObjects())
            {
                if (go._m_transform._m_parent == null) l.Add(go);
            }
            return l.ToArray();
        }

        public static bool operator ==(Scene _a, Scene _b) { return _a._m_name == _b._m_name; }
        public static bool operator !=(Scene _a, Scene _b) { return _a._m_name != _b._m_name; }
        public override bool Equals(object _o) { return _o is Scene s && s == this; }
        public override int GetHashCode() { return (_m_name ?? "").GetHashCode(); }
    }

    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public static class SceneManager
    {
        static Scene _g_active = new Scene { _m_name = "Main", _m_index = 0 };

        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;
        public static event System.Action<Scene> sceneUnloaded;
        public static event System.Action<Scene, Scene> activeSceneChanged;

        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return 1; } }

        public static Scene GetActiveScene()
        {
            return _g_active;
        }

        public static Scene GetSceneAt(int _index)
        {
            return _g_active;
        }

        public static Scene GetSceneByName(string _name)
        {
            return _name == _g_active._m_name ? _g_active : new Scene();
        }

        public static bool SetActiveScene(Scene _scene)
        {
            return _scene.IsValid();
        }

        public static void LoadScene(string _sceneName)
        {
            LoadScene(_sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(int _sceneBuildIndex)
        {
            LoadScene("Scene" + _sceneBuildIndex, LoadSceneMode.Single);
        }

        public static void LoadScene(string _sceneName, LoadSceneMode _mode)
        {
            Scene old = _g_active;
            _g_active = new Scene { _m_name = _sceneName, _m_index = old._m_index + 1 };
            Time.levelLoaded();
            if (_mode == LoadSceneMode.Single)
            {
                sceneUnloaded?.Invoke(old);
                activeSceneChanged?.Invoke(old, _g_active);
            }
            sceneLoaded?.Invoke(_g_active, _mode);
        }

        public static AsyncOperation LoadSceneAsync(string _sceneName)
        {
            return LoadSceneAsync(_sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(int _sceneBuildIndex)
        {
            return LoadSceneAsync("Scene" + _sceneBuildIndex, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string _sceneName, LoadSceneMode _mode)
        {
            LoadScene(_sceneName, _mode);
            AsyncOperation op = new AsyncOperation();
            op.finish();
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string _sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            op.finish();
            return op;
        }

        internal static void reset()
        {
            _g_active = new Scene { _m_name = "Main", _m_index = 0 };
            sceneLoaded = null;
            sceneUnloaded = null;
            activeSceneChanged = null;
        }
    }
}
