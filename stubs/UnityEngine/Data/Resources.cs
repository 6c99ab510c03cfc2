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
            // Missing paths give blank placeholders here, not null as in Unity.
            o = f != null ? AssetFiles.fromBytes(n, f, File.ReadAllBytes(f), _type) : AssetFiles.missing(n, _type == typeof(Object) ? null : _type);
            if (o != null) _g_cache[key] = o;
            return o;
        }
    }
}
