// Stand-in only: turns files under Assets/ into assets, and missing ones into blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Picks an asset kind from the file extension, with any unlisted extension taken as a
    /// GameObject, and builds the asset from bytes: text as a TextAsset, images as a texture or a
    /// centre-pivot sprite, GameObject files through Blank.view from UTF-8 text, and other kinds as
    /// blank assets.
    /// </summary>
    internal static class AssetFiles
    {
        static readonly HashSet<string> _g_text = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".bytes", ".txt", ".json", ".xml", ".csv", ".lua", ".html", ".htm", ".yaml", ".fnt", ".md"
        };

        internal static bool isText(string _file)
        {
            return _g_text.Contains(Path.GetExtension(_file));
        }

        internal static string assetName(string _path)
        {
            string n = Path.GetFileName(_path.TrimEnd('/', '\\'));
            int dot = n.IndexOf('.');
            return dot > 0 ? n.Substring(0, dot) : n;
        }

        internal static Type kindOf(string _file)
        {
            if (isText(_file)) return typeof(TextAsset);
            switch (Path.GetExtension(_file).ToLowerInvariant())
            {
                case ".png": case ".jpg": case ".jpeg": case ".tga": return typeof(Texture2D);
                case ".mat": return typeof(Material);
                case ".rendertexture": return typeof(RenderTexture);
                case ".wav": case ".mp3": case ".ogg": return typeof(AudioClip);
                default: return typeof(GameObject);
            }
        }

        internal static Object fromBytes(string _name, string _file, byte[] _bytes, Type _type)
        {
            Type t = _type == null || _type == typeof(Object) ? kindOf(_file) : _type;
            if (t.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(_name, _bytes);
            if (t == typeof(Texture2D) || t == typeof(Texture))
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.name = _name;
                tex.LoadImage(_bytes);
                return tex;
            }
            if (t == typeof(Sprite))
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(_bytes);
                Sprite s = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                s.name = _name;
                return s;
            }
            if (t == typeof(GameObject)) return Blank.view(_name, System.Text.Encoding.UTF8.GetString(_bytes));
            return Blank.asset(t, _name);
        }

        internal static Object missing(string _name, Type _type)
        {
            Type t = _type ?? typeof(GameObject);
            if (t == typeof(TextAsset)) return null;
            return Blank.asset(t, _name);
        }

        internal static string findFile(string _dir, string _path)
        {
            string full = Path.Combine(_dir, _path);
            if (File.Exists(full)) return full;
            string d = Path.GetDirectoryName(full);
            if (!Directory.Exists(d)) return null;
            string n = Path.GetFileName(full);
            foreach (string f in Directory.GetFiles(d))
            {
                string fn = Path.GetFileName(f);
                if (fn.StartsWith(n + ".", StringComparison.OrdinalIgnoreCase) && !fn.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) return f;
            }
            return null;
        }
    }
}
