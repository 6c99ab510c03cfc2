// Stand-in only (not Unity API): the player loop that drives the objects, used by the host and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly List<GameObject> _g_objects = new List<GameObject>();
        static readonly List<Coroutine> _g_coroutines = new List<Coroutine>();
        static readonly List<Object> _g_destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> _g_delayed = new List<KeyValuePair<float, Object>>();
        static readonly Queue<Action> _g_mainQueue = new Queue<Action>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> _g_methods = new Dictionary<(Type, string, bool), MethodInfo>();
        static int _g_pending;
        static int _g_generation;
        static string _g_dataPath;
        static string _g_persistentPath;

        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static bool QuitRequested { get; private set; }

        public static bool Paced { get; set; }

        static System.Diagnostics.Stopwatch _g_clock;

        public static string DataPath
        {
            get
            {
                if (_g_dataPath == null) _g_dataPath = findAssets();
                return _g_dataPath;
            }
            set { _g_dataPath = value; }
        }

        public static string PersistentPath
        {
            get
            {
                // A Data folder beside Assets, e.g. /game/Assets gives /game/Data, rather than the
                // per-user folder Unity's Application.persistentDataPath points to.
                if (_g_persistentPath == null) _g_persistentPath = Path.Combine(Path.GetDirectoryName(DataPath.TrimEnd('/', '\\')) ?? ".", "Data");
                return _g_persistentPath;
            }
            set { _g_persistentPath = value; PlayerPrefs.reload(); }
        }

        static string findAssets()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string a = Path.Combine(d.FullName, "Assets");
                    if (Directory.Exists(a)) return a;
                }
            }
            return Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        }

        /// <summary>
        /// Tick runs no FixedUpdate pass or physics step, unlike Unity's player loop.
        /// </summary>
        public static void Tick(float _dt)
        {
            // Unlike Unity, frames take no real time unless Paced: otherwise a frame waits only
            // while threaded work is pending, and then until something is posted or for dt in
            // whole milliseconds, e.g. 33 ms at 1/30 s.
            if (Paced) pace(_dt);
            else waitForPending(_dt);
            Time.advance(_dt);
            runMainQueue();
            foreach (MonoBehaviour mb in behaviours())
            {
                if (!mb._m_started && mb._m_on && !mb._m_destroyed) start(mb);
            }
            foreach (MonoBehaviour mb in behaviours())
            {
                if (!mb._m_on || mb._m_destroyed) continue;
                if (!mb._m_started) start(mb);
                if (mb._m_on && !mb._m_destroyed) call(mb, "Update");
            }
            runCoroutines(false);
            foreach (MonoBehaviour mb in behaviours())
            {
                if (mb._m_on && mb._m_started && !mb._m_destroyed) call(mb, "LateUpdate");
            }
            // A waiting click is one more event: its pass, then the repaint pass, as the engine's OnGUI calls go.
            for (int pass = GUI.clickWaiting ? 2 : 1; pass > 0; pass--)
            {
                GUI.beginPass();
                foreach (MonoBehaviour mb in behaviours())
                {
                    if (mb._m_on && mb._m_started && !mb._m_destroyed) call(mb, "OnGUI");
                }
                GUI.endPass();
            }
            runCoroutines(true);
            endOfFrame();
        }

        public static void Run(float _seconds, float _dt = 1f / 30f)
        {
            int n = Math.Max(1, (int)Math.Ceiling(_seconds / _dt - 1e-4));
            for (int i = 0; i < n; i++) Tick(_dt);
        }

        // A tap of the mouse's first button at a screen pixel (from the bottom left, as the engine counts it): down for a
        // frame, then up for a frame.
        public static void Tap(float _x, float _y)
        {
            Input.mousePosition = new Vector3(_x, _y, 0f);
            Input.mouseDown = true;
            Tick(1f / 30f);
            Input.mouseDown = false;
            Tick(1f / 30f);
        }

        // Adds a component as a scene file would hold it: its serialized fields left empty are filled with blank objects.
        public static Component AddSceneComponent(GameObject _go, Type _type)
        {
            return addComponent(_go, _type, c => Blank.fillScene(c, _go));
        }

        // A prefab as a scene file references it: an asset, not in the scene, whose copies Instantiate makes.
        public static GameObject NewPrefab(string _name)
        {
            return new GameObject(_name, true, false);
        }

        public static void Reset()
        {
            foreach (GameObject go in _g_objects.ToArray())
            {
                if (go._m_transform._m_parent == null) destroyNow(go);
            }
            _g_objects.Clear();
            _g_coroutines.Clear();
            _g_destroyQueue.Clear();
            _g_delayed.Clear();
            lock (_g_mainQueue) _g_mainQueue.Clear();
            _g_generation++;
            _g_pending = 0;
            Exceptions.Clear();
            QuitRequested = false;
            _g_clock = null;
            Time.reset();
            Resources.reset();
            PlayerPrefs.reload();
            GUI.reset();
        }

        public static void RunInitializeOnLoadMethods(Assembly _asm)
        {
            List<KeyValuePair<int, MethodInfo>> l = new List<KeyValuePair<int, MethodInfo>>();
            foreach (Type t in _asm.GetTypes())
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    RuntimeInitializeOnLoadMethodAttribute a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                    if (a == null || m.GetParameters().Length != 0 || m.ContainsGenericParameters) continue;
                    // Only BeforeSceneLoad is sorted first; every other load type runs after it,
                    // whereas Unity runs SubsystemRegistration, AfterAssembliesLoaded and
                    // BeforeSplashScreen even earlier.
                    l.Add(new KeyValuePair<int, MethodInfo>(a.loadType == RuntimeInitializeLoadType.BeforeSceneLoad ? 0 : 1, m));
                }
            }
            l.Sort((a, b) => a.Key.CompareTo(b.Key));
            foreach (var kv in l) guarded(() => kv.Value.Invoke(null, null), null);
        }

        // ---- threads: work finished elsewhere is handed to the next frame ----
        internal static void post(Action _a)
        {
            lock (_g_mainQueue)
            {
                _g_mainQueue.Enqueue(_a);
                Monitor.PulseAll(_g_mainQueue);
            }
        }

        internal static int beginPending()
        {
            Interlocked.Increment(ref _g_pending);
            return _g_generation;
        }

        internal static void endPending(int _generation, Action _onMain)
        {
            post(() =>
            {
                if (_generation != _g_generation) return;
                Interlocked.Decrement(ref _g_pending);
                _onMain();
            });
        }

        static void pace(float _dt)
        {
            if (_g_clock == null) _g_clock = System.Diagnostics.Stopwatch.StartNew();
            while (_g_clock.Elapsed.TotalSeconds < Time.unscaledTime + _dt) Thread.Sleep(1);
        }

        static void waitForPending(float _dt)
        {
            if (Volatile.Read(ref _g_pending) == 0) return;
            int ms = Math.Max(1, (int)(_dt * 1000f));
            lock (_g_mainQueue)
            {
                if (_g_mainQueue.Count == 0) Monitor.Wait(_g_mainQueue, ms);
            }
        }

        static void runMainQueue()
        {
            while (true)
            {
                Action a;
                lock (_g_mainQueue)
                {
                    if (_g_mainQueue.Count == 0) return;
                    a = _g_mainQueue.Dequeue();
                }
                guarded(a, null);
            }
        }

        // ---- registry ----
        internal static void register(GameObject _go)
        {
            if (!_go._m_isAsset) _g_objects.Add(_go);
        }

        internal static void setAsset(GameObject _go, bool _asset)
        {
            foreach (GameObject g in hierarchy(_go))
            {
                if (g._m_isAsset == _asset) continue;
                g._m_isAsset = _asset;
                if (_asset) _g_objects.Remove(g);
                else _g_objects.Add(g);
            }
        }

        internal static void moveToEnd(GameObject _go)
        {
            if (_go._m_isAsset || _go._m_transform._m_parent != null) return;
            if (_g_objects.Remove(_go)) _g_objects.Add(_go);
        }

        internal static GameObject[] sceneObjects()
        {
            return _g_objects.ToArray();
        }

        internal static IEnumerable<Object> liveObjects(Type _type, bool _includeInactive)
        {
            bool wantGo = _type.IsAssignableFrom(typeof(GameObject));
            foreach (GameObject go in _g_objects.ToArray())
            {
                if (go._m_destroyed || (!_includeInactive && !go.activeInHierarchy)) continue;
                if (wantGo) yield return go;
                foreach (Component c in go._m_components.ToArray())
                {
                    if (_type.IsInstanceOfType(c) && !c._m_destroyed) yield return c;
                }
            }
        }

        static List<GameObject> hierarchy(GameObject _go)
        {
            List<GameObject> l = new List<GameObject>();
            addHierarchy(_go._m_transform, l);
            return l;
        }

        static void addHierarchy(Transform _t, List<GameObject> _l)
        {
            _l.Add(_t._m_go);
            foreach (Transform c in _t._m_children) addHierarchy(c, _l);
        }

        static List<MonoBehaviour> behaviours()
        {
            List<MonoBehaviour> l = new List<MonoBehaviour>();
            foreach (GameObject go in _g_objects)
            {
                foreach (Component c in go._m_components)
                {
                    if (c is MonoBehaviour mb) l.Add(mb);
                }
            }
            return l;
        }

        // ---- components and lifecycle ----
        internal static Component addComponent(GameObject _go, Type _type, Action<Component> _beforeAwake)
        {
            // For a destroyed GameObject Unity throws MissingReferenceException; this throws
            // NullReferenceException instead.
            if (Object.isNull(_go)) throw new NullReferenceException("AddComponent on a destroyed GameObject");
            if (_type == typeof(Transform)) return _go._m_transform;
            if (_type == typeof(RectTransform)) return toRect(_go);
            if (!typeof(Component).IsAssignableFrom(_type) || _type.IsAbstract || _type.IsInterface)
            {
                Debug.LogError("AddComponent: " + _type + " is not a component type");
                return null;
            }
            if (_type.IsDefined(typeof(DisallowMultipleComponent), true))
            {
                foreach (Component e in _go._m_components)
                {
                    if (_type.IsInstanceOfType(e) && !e._m_destroyed) return e;
                }
            }
            foreach (RequireComponent r in _type.GetCustomAttributes<RequireComponent>(true))
            {
                foreach (Type need in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                {
                    if (need != null && !need.IsAbstract && needMissing(_go, need)) addComponent(_go, need, null);
                }
            }
            Component c = (Component)Activator.CreateInstance(_type, true);
            c._m_go = _go;
            _go._m_components.Add(c);
            _beforeAwake?.Invoke(c);
            if (c is MonoBehaviour mb) update(mb);
            return c;
        }

        static bool needMissing(GameObject _go, Type _t)
        {
            foreach (Component e in _go._m_components)
            {
                if (_t.IsInstanceOfType(e)) return false;
            }
            return true;
        }

        internal static RectTransform toRect(GameObject _go)
        {
            Transform old = _go._m_transform;
            if (old is RectTransform rt) return rt;
            RectTransform n = new RectTransform();
            n._m_go = _go;
            n._m_parent = old._m_parent;
            n._m_children = old._m_children;
            n._m_localPosition = old._m_localPosition;
            n._m_localRotation = old._m_localRotation;
            n._m_localScale = old._m_localScale;
            foreach (Transform c in n._m_children) c._m_parent = n;
            if (n._m_parent != null) n._m_parent._m_children[n._m_parent._m_children.IndexOf(old)] = n;
            _go._m_components[_go._m_components.IndexOf(old)] = n;
            _go._m_transform = n;
            old._m_destroyed = true;
            return n;
        }

        internal static void refresh(GameObject _go)
        {
            if (_go._m_isAsset) return;
            foreach (GameObject g in hierarchy(_go))
            {
                foreach (Component c in g._m_components.ToArray())
                {
                    if (c is MonoBehaviour mb) update(mb);
                }
            }
        }

        static void update(MonoBehaviour _mb)
        {
            if (_mb._m_destroyed || _mb._m_go == null) return;
            bool active = _mb._m_go.activeInHierarchy;
            if (active && !_mb._m_awoken)
            {
                _mb._m_awoken = true;
                call(_mb, "Awake");
                if (_mb._m_destroyed) return;
                active = _mb._m_go.activeInHierarchy;
            }
            bool on = active && _mb._m_enabled && _mb._m_awoken;
            if (on && !_mb._m_on)
            {
                _mb._m_on = true;
                call(_mb, "OnEnable");
            }
            else if (!on && _mb._m_on)
            {
                _mb._m_on = false;
                call(_mb, "OnDisable");
            }
            if (!active) stopCoroutines(_mb, null, null, null);
        }

        static void start(MonoBehaviour _mb)
        {
            _mb._m_started = true;
            MethodInfo m = findLifecycle(_mb.GetType(), "Start");
            if (m == null) return;
            object r = null;
            guarded(() => r = m.Invoke(_mb, null), _mb);
            if (r is IEnumerator e) startCoroutine(_mb, e, "Start");
        }

        static void call(MonoBehaviour _mb, string _name)
        {
            MethodInfo m = findLifecycle(_mb.GetType(), _name);
            if (m == null) return;
            object r = null;
            guarded(() => r = m.Invoke(_mb, null), _mb);
            if (r is IEnumerator e) startCoroutine(_mb, e, _name);
        }

        internal static void callByName(MonoBehaviour _mb, string _name, object _arg)
        {
            MethodInfo m = findMethod(_mb.GetType(), _name);
            if (m == null) return;
            object[] args = m.GetParameters().Length == 1 ? new[] { _arg } : m.GetParameters().Length == 0 ? null : new object[m.GetParameters().Length];
            object r = null;
            guarded(() => r = m.Invoke(_mb, args), _mb);
            if (r is IEnumerator e) startCoroutine(_mb, e, _name);
        }

        static MethodInfo findLifecycle(Type _t, string _name)
        {
            var key = (_t, _name, true);
            lock (_g_methods)
            {
                if (_g_methods.TryGetValue(key, out MethodInfo m)) return m;
                for (Type t = _t; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(_name, ALL, null, Type.EmptyTypes, null);
                    if (m != null && !m.ContainsGenericParameters) break;
                    m = null;
                }
                _g_methods[key] = m;
                return m;
            }
        }

        internal static MethodInfo findMethod(Type _t, string _name)
        {
            var key = (_t, _name, false);
            lock (_g_methods)
            {
                if (_g_methods.TryGetValue(key, out MethodInfo m)) return m;
                for (Type t = _t; t != null && m == null; t = t.BaseType)
                {
                    foreach (MethodInfo c in t.GetMethods(ALL))
                    {
                        if (c.Name == _name && c.GetParameters().Length <= 1 && !c.ContainsGenericParameters) { m = c; break; }
                    }
                }
                _g_methods[key] = m;
                return m;
            }
        }

        static void guarded(Action _a, Object _context)
        {
            try
            {
                _a();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                // Beyond Unity's logging, each exception is also kept in Exceptions until Reset
                // clears it, with a reflection wrapper unwrapped to the method's own exception.
                Exceptions.Add(inner);
                Debug.LogException(inner, _context);
            }
        }

        // ---- coroutines ----
        internal static Coroutine startCoroutine(MonoBehaviour _mb, IEnumerator _routine, string _method)
        {
            if (_routine == null) return null;
            if (_mb._m_go == null || !_mb._m_go.activeInHierarchy || _mb._m_destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + _mb.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { _m_owner = _mb, _m_root = _routine, _m_method = _method };
            c._m_stack.Push(_routine);
            _g_coroutines.Add(c);
            step(c);
            return c;
        }

        internal static void stopCoroutines(MonoBehaviour _mb, Coroutine _c, IEnumerator _e, string _method)
        {
            foreach (Coroutine c in _g_coroutines.ToArray())
            {
                if (c._m_owner != (object)_mb) continue;
                if (_c != null && c != _c) continue;
                if (_e != null && c._m_root != _e) continue;
                if (_method != null && c._m_method != _method) continue;
                c._m_done = true;
                _g_coroutines.Remove(c);
            }
        }

        static void step(Coroutine _c)
        {
            while (!_c._m_done)
            {
                if (_c._m_stack.Count == 0)
                {
                    _c._m_done = true;
                    break;
                }
                IEnumerator top = _c._m_stack.Peek();
                bool moved = false;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Exceptions.Add(e);
                    Debug.LogException(e, _c._m_owner);
                    _c._m_done = true;
                    break;
                }
                if (_c._m_done) break;
                if (!moved)
                {
                    _c._m_stack.Pop();
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator nested)
                {
                    _c._m_stack.Push(nested);
                    continue;
                }
                _c._m_wait = cur;
                _c._m_waitFrame = Time.frameCount;
                _c._m_waitUntil = cur is WaitForSeconds w ? Time.time + w._m_seconds : 0f;
                return;
            }
            _g_coroutines.Remove(_c);
        }

        static bool ready(Coroutine _c, bool _endOfFrame)
        {
            object w = _c._m_wait;
            if (w is WaitForEndOfFrame) return _endOfFrame;
            if (_endOfFrame || Time.frameCount <= _c._m_waitFrame) return false;
            if (w is WaitForSeconds) return Time.time >= _c._m_waitUntil;
            if (w is Coroutine inner) return inner._m_done;
            if (w is AsyncOperation op) return op.isDone;
            // Any other yielded value, whatever Unity would wait for, simply resumes on the next
            // frame after Update, as null does.
            return true;
        }

        static void runCoroutines(bool _endOfFrame)
        {
            foreach (Coroutine c in _g_coroutines.ToArray())
            {
                if (c._m_done || !ready(c, _endOfFrame)) continue;
                if (Object.isNull(c._m_owner) || !c._m_owner._m_go.activeInHierarchy)
                {
                    c._m_done = true;
                    _g_coroutines.Remove(c);
                    continue;
                }
                step(c);
            }
        }

        // ---- destroy ----
        internal static void destroy(Object _o, float _t)
        {
            if (Object.isNull(_o)) return;
            if (_t > 0f)
            {
                _g_delayed.Add(new KeyValuePair<float, Object>(Time.time + _t, _o));
                return;
            }
            if (_o._m_destroyPending) return;
            _o._m_destroyPending = true;
            _g_destroyQueue.Add(_o);
        }

        static void endOfFrame()
        {
            for (int i = _g_delayed.Count - 1; i >= 0; i--)
            {
                if (_g_delayed[i].Key <= Time.time)
                {
                    destroy(_g_delayed[i].Value, 0f);
                    _g_delayed.RemoveAt(i);
                }
            }
            while (_g_destroyQueue.Count > 0)
            {
                Object[] q = _g_destroyQueue.ToArray();
                _g_destroyQueue.Clear();
                foreach (Object o in q) destroyNow(o);
            }
        }

        internal static void destroyNow(Object _o)
        {
            if (Object.isNull(_o)) return;
            if (_o is GameObject go)
            {
                List<GameObject> all = hierarchy(go);
                foreach (GameObject g in all)
                {
                    foreach (Component c in g._m_components.ToArray())
                    {
                        if (c is MonoBehaviour mb && mb._m_on)
                        {
                            mb._m_on = false;
                            call(mb, "OnDisable");
                        }
                    }
                }
                foreach (GameObject g in all)
                {
                    foreach (Component c in g._m_components.ToArray())
                    {
                        if (c is MonoBehaviour mb)
                        {
                            if (mb._m_awoken) call(mb, "OnDestroy");
                            stopCoroutines(mb, null, null, null);
                        }
                        c._m_destroyed = true;
                    }
                    g._m_destroyed = true;
                    _g_objects.Remove(g);
                }
                go._m_transform._m_parent?._m_children.Remove(go._m_transform);
            }
            else if (_o is Component c)
            {
                // A Transform is silently kept, whereas Unity logs an error when asked to destroy
                // one.
                if (c is Transform) return;
                if (c is MonoBehaviour mb)
                {
                    if (mb._m_on)
                    {
                        mb._m_on = false;
                        call(mb, "OnDisable");
                    }
                    if (mb._m_awoken) call(mb, "OnDestroy");
                    stopCoroutines(mb, null, null, null);
                }
                c._m_destroyed = true;
                c._m_go?._m_components.Remove(c);
            }
            else
            {
                _o._m_destroyed = true;
            }
        }

        internal static void quit()
        {
            if (QuitRequested) return;
            QuitRequested = true;
            // Only OnApplicationQuit runs and objects stay alive, whereas Unity goes on to disable
            // and destroy every object as the player shuts down.
            foreach (MonoBehaviour mb in behaviours())
            {
                if (mb._m_awoken && !mb._m_destroyed) call(mb, "OnApplicationQuit");
            }
        }
    }
}
