// Stand-in for UnityEngine.AssetBundle: a bundle is a folder or a zip file under Assets/, a missing one of a shipped resource folder is blank
// (missing art), any other missing one null (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>
    /// Keeps file bytes by relative path and caches loaded assets by name and type; a name is
    /// matched exactly, then by a path suffix in either direction, then by bare file name.
    /// </summary>
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> _m_files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> _m_cache = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string _path)
        {
            return LoadFromFile(_path, 0u, 0ul);
        }

        public static AssetBundle LoadFromFile(string _path, uint _crc, ulong _offset)
        {
            if (_path != null && _path.StartsWith("file://")) _path = _path.Substring(7);
            // The CRC argument is ignored here, whereas Unity checks the content against a
            // non-zero CRC before loading.
            if (_path == null || !Directory.Exists(_path) && !File.Exists(_path) && !missingArt(_path)) return null;
            AssetBundle b = new AssetBundle();
            b.name = Path.GetFileName(_path);
            if (Directory.Exists(_path))
            {
                foreach (string f in Directory.GetFiles(_path, "*", SearchOption.AllDirectories))
                {
                    if (!f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) b._m_files[Path.GetRelativePath(_path, f).Replace('\\', '/')] = File.ReadAllBytes(f);
                }
            }
            else if (File.Exists(_path))
            {
                byte[] data = File.ReadAllBytes(_path);
                if (_offset > 0 && _offset < (ulong)data.Length) data = data.AsSpan((int)_offset).ToArray();
                b.readZip(data);
            }
            return b;
        }

        // Missing art: a bundle of a resource folder that Assets/StreamingAssets ships (wcg_game/...) loads blank; any other
        // bundle that isn't there answers null, as the engine does.
        static bool missingArt(string _path)
        {
            string rel = Path.GetRelativePath(Application.streamingAssetsPath, _path).Replace('\\', '/');
            int cut = rel.IndexOf('/');
            return cut > 0 && !rel.StartsWith("..") && Directory.Exists(Path.Combine(Application.streamingAssetsPath, rel.Substring(0, cut)));
        }

        void readZip(byte[] _data)
        {
            if (_data == null || _data.Length < 4 || _data[0] != 'P' || _data[1] != 'K') return;
            using (ZipArchive z = new ZipArchive(new MemoryStream(_data), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry e in z.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using (Stream s = e.Open())
                    using (MemoryStream m = new MemoryStream())
                    {
                        s.CopyTo(m);
                        _m_files[e.FullName] = m.ToArray();
                    }
                }
            }
        }

        string find(string _name)
        {
            if (_name == null) return null;
            string n = _name.Replace('\\', '/');
            if (_m_files.ContainsKey(n)) return n;
            string bare = AssetFiles.assetName(n);
            foreach (string k in _m_files.Keys)
            {
                if (k.EndsWith("/" + n, StringComparison.OrdinalIgnoreCase) || n.EndsWith("/" + k, StringComparison.OrdinalIgnoreCase)) return k;
            }
            foreach (string k in _m_files.Keys)
            {
                if (string.Equals(AssetFiles.assetName(k), bare, StringComparison.OrdinalIgnoreCase)) return k;
            }
            return null;
        }

        public Object LoadAsset(string _name)
        {
            return LoadAsset(_name, typeof(Object));
        }

        public T LoadAsset<T>(string _name) where T : Object
        {
            return LoadAsset(_name, typeof(T)) as T;
        }

        public Object LoadAsset(string _name, Type _type)
        {
            string key = _name + "|" + _type.FullName;
            if (_m_cache.TryGetValue(key, out Object o) && !Object.isNull(o)) return o;
            string f = find(_name);
            string n = AssetFiles.assetName(_name ?? "");
            // A name the bundle lacks gives a blank placeholder for any type but TextAsset,
            // whereas Unity's LoadAsset returns null.
            o = f != null ? AssetFiles.fromBytes(AssetFiles.assetName(f), f, _m_files[f], _type) : AssetFiles.missing(n, _type == typeof(Object) ? null : _type);
            if (o != null) _m_cache[key] = o;
            return o;
        }

        public Object[] LoadAllAssets(Type _type)
        {
            List<Object> l = new List<Object>();
            foreach (string k in new List<string>(_m_files.Keys))
            {
                Type kind = AssetFiles.kindOf(k);
                if (!_type.IsAssignableFrom(kind) && !(kind == typeof(Texture2D) && _type == typeof(Sprite))) continue;
                Object o = LoadAsset(k, _type == typeof(Object) ? kind : _type);
                if (o != null) l.Add(o);
            }
            return l.ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object
        {
            // The request is already finished when it is returned, whereas Unity loads in the
            // background.
            return AssetBundleRequest.done(LoadAllAssets(typeof(T)));
        }

        public void Unload(bool _unloadAllLoadedObjects)
        {
            if (_unloadAllLoadedObjects)
            {
                foreach (Object o in _m_cache.Values)
                {
                    if (!(o is GameObject)) o._m_destroyed = true;
                }
            }
            _m_cache.Clear();
            _m_destroyed = true;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        Object[] _m_all = new Object[0];

        internal static AssetBundleRequest done(Object[] _all)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r._m_all = _all;
            r.finish();
            return r;
        }

        public Object[] allAssets
        {
            get { return _m_all; }
        }
    }
}
