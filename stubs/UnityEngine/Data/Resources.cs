// Stand-in for UnityEngine.Resources, reading files under Assets/Resources (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> _g_cache = new Dictionary<string, Object>();

        static string root
        {
            get { return Path.Combine(Engine.DataPath, "Resources"); }
        }

        internal static void reset()
        {
            _g_cache.Clear();
        }

        public static Object Load(string _path)
        {
            return Load(_path, typeof(Object));
        }

        public static T Load<T>(string _path) where T : Object
        {
            return Load(_path, typeof(T)) as T;
        }

        public static Object Load(string _path, Type _type)
        {
            string key = _path + "|" + _type.FullName;
            if (_g_cache.TryGetValue(key, out Object o) && !Object.isNull(o)) return o;
            string f = AssetFiles.findFile(root, _path);
            string n = AssetFiles.assetName(_path);
            o = f != null ? AssetFiles.fromBytes(n, f, File.ReadAllBytes(f), _type) : AssetFiles.missing(n, _type == typeof(Object) ? null : _type);
            if (o != null) _g_cache[key] = o;
            return o;
        }

        public static T[] LoadAll<T>(string _path) where T : Object
        {
            List<T> l = new List<T>();
            foreach (Object o in LoadAll(_path, typeof(T)))
            {
                if (o is T t) l.Add(t);
            }
            return l.ToArray();
        }

        public static Object[] LoadAll(string _path)
        {
            return LoadAll(_path, typeof(Object));
        }

        public static Object[] LoadAll(string _path, Type _type)
        {
            List<Object> l = new List<Object>();
            string d = Path.Combine(root, _path);
            if (!Directory.Exists(d)) return l.ToArray();
            foreach (string f in Directory.GetFiles(d, "*", SearchOption.AllDirectories))
            {
                if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                string rel = Path.GetRelativePath(root, f);
                rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                Object o = Load(rel, _type);
                if (o != null && _type.IsInstanceOfType(o)) l.Add(o);
            }
            return l.ToArray();
        }

        public static ResourceRequest LoadAsync(string _path)
        {
            return LoadAsync(_path, typeof(Object));
        }

        public static ResourceRequest LoadAsync<T>(string _path) where T : Object
        {
            return LoadAsync(_path, typeof(T));
        }

        public static ResourceRequest LoadAsync(string _path, Type _type)
        {
            ResourceRequest r = new ResourceRequest();
            r._m_asset = Load(_path, _type);
            r.finish();
            return r;
        }

        public static void UnloadAsset(Object _asset)
        {
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.finish();
            return op;
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.FindObjectsOfType<T>();
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object _m_asset;

        public Object asset
        {
            get { return _m_asset; }
        }
    }
}
