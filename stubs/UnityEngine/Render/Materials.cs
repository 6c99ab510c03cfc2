// Stand-in for UnityEngine's Shader, Material, Texture, Texture2D, RenderTexture and Sprite: plain holders of their values (the engine is not rebuilt; see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> _g_ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> _g_shaders = new Dictionary<string, Shader>();

        public static Shader Find(string _name)
        {
            if (!_g_shaders.TryGetValue(_name ?? "", out Shader s))
            {
                s = new Shader { name = _name ?? "" };
                _g_shaders[s.name] = s;
            }
            return s;
        }

        public static int PropertyToID(string _name)
        {
            lock (_g_ids)
            {
                if (!_g_ids.TryGetValue(_name, out int id)) _g_ids[_name] = id = _g_ids.Count + 1;
                return id;
            }
        }

        internal static string nameOf(int _id)
        {
            lock (_g_ids)
            {
                foreach (var kv in _g_ids)
                {
                    if (kv.Value == _id) return kv.Key;
                }
            }
            return "#" + _id;
        }

        public bool isSupported { get { return true; } }
        public int renderQueue { get { return 2000; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> _m_props = new Dictionary<string, object>();
        readonly HashSet<string> _m_keywords = new HashSet<string>();

        internal Material()
        {
        }

        public Material(Shader _shader)
        {
            shader = _shader;
        }

        public Material(Material _source)
        {
            shader = _source.shader;
            CopyPropertiesFromMaterial(_source);
            name = _source.name;
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public string[] shaderKeywords { get { return new List<string>(_m_keywords).ToArray(); } set { _m_keywords.Clear(); foreach (string k in value) _m_keywords.Add(k); } }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return (Vector2)GetVector("_MainTex_ST_Offset"); } set { SetVector("_MainTex_ST_Offset", value); } }
        public Vector2 mainTextureScale { get { Vector4 v = GetVector("_MainTex_ST_Scale"); return v == Vector4.zero ? Vector2.one : (Vector2)v; } set { SetVector("_MainTex_ST_Scale", value); } }

        T get<T>(string _name, T _def)
        {
            return _m_props.TryGetValue(_name, out object v) && v is T t ? t : _def;
        }

        public bool HasProperty(string _name) { return _m_props.ContainsKey(_name); }
        public bool HasProperty(int _id) { return HasProperty(Shader.nameOf(_id)); }
        public void SetFloat(string _name, float _v) { _m_props[_name] = _v; }
        public void SetFloat(int _id, float _v) { SetFloat(Shader.nameOf(_id), _v); }
        public float GetFloat(string _name) { return get(_name, 0f); }
        public float GetFloat(int _id) { return GetFloat(Shader.nameOf(_id)); }
        public void SetInt(string _name, int _v) { _m_props[_name] = (float)_v; }
        public void SetInt(int _id, int _v) { SetInt(Shader.nameOf(_id), _v); }
        public int GetInt(string _name) { return (int)get(_name, 0f); }
        public int GetInt(int _id) { return GetInt(Shader.nameOf(_id)); }
        public void SetColor(string _name, Color _v) { _m_props[_name] = _v; }
        public void SetColor(int _id, Color _v) { SetColor(Shader.nameOf(_id), _v); }
        public Color GetColor(string _name) { return get(_name, Color.white); }
        public Color GetColor(int _id) { return GetColor(Shader.nameOf(_id)); }
        public void SetVector(string _name, Vector4 _v) { _m_props[_name] = _v; }
        public void SetVector(int _id, Vector4 _v) { SetVector(Shader.nameOf(_id), _v); }
        public Vector4 GetVector(string _name) { return get(_name, Vector4.zero); }
        public Vector4 GetVector(int _id) { return GetVector(Shader.nameOf(_id)); }
        public void SetTexture(string _name, Texture _v) { _m_props[_name] = _v; }
        public void SetTexture(int _id, Texture _v) { SetTexture(Shader.nameOf(_id), _v); }
        public Texture GetTexture(string _name) { return get<Texture>(_name, null); }
        public Texture GetTexture(int _id) { return GetTexture(Shader.nameOf(_id)); }
        public void EnableKeyword(string _k) { _m_keywords.Add(_k); }
        public void DisableKeyword(string _k) { _m_keywords.Remove(_k); }
        public bool IsKeywordEnabled(string _k) { return _m_keywords.Contains(_k); }

        public void CopyPropertiesFromMaterial(Material _m)
        {
            foreach (var kv in _m._m_props) _m_props[kv.Key] = kv.Value;
            foreach (string k in _m._m_keywords) _m_keywords.Add(k);
        }
    }

    public enum FilterMode
    {
        Point = 0, Bilinear = 1, Trilinear = 2
    }

    public enum TextureWrapMode
    {
        Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3
    }

    public enum TextureFormat
    {
        Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_6x6 = 50
    }

    public class Texture : Object
    {
        internal int _m_width;
        internal int _m_height;

        public virtual int width { get { return _m_width; } set { _m_width = value; } }
        public virtual int height { get { return _m_height; } set { _m_height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
    }

    public class Texture2D : Texture
    {
        Color32[] _m_pixels;

        internal Texture2D() : this(2, 2)
        {
        }

        public Texture2D(int _width, int _height)
        {
            _m_width = _width;
            _m_height = _height;
        }

        public Texture2D(int _width, int _height, TextureFormat _format, bool _mipChain) : this(_width, _height)
        {
            format = _format;
        }

        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;

        public static Texture2D whiteTexture { get { return new Texture2D(4, 4); } }
        public static Texture2D blackTexture { get { return new Texture2D(4, 4); } }

        Color32[] pixels
        {
            get
            {
                if (_m_pixels == null || _m_pixels.Length != _m_width * _m_height) _m_pixels = new Color32[_m_width * _m_height];
                return _m_pixels;
            }
        }

        public bool LoadImage(byte[] _data)
        {
            if (_data == null || _data.Length < 24) return false;
            if (_data[0] == 0x89 && _data[1] == 'P' && _data[2] == 'N' && _data[3] == 'G')
            {
                _m_width = (_data[16] << 24) | (_data[17] << 16) | (_data[18] << 8) | _data[19];
                _m_height = (_data[20] << 24) | (_data[21] << 16) | (_data[22] << 8) | _data[23];
                _m_pixels = null;
                return true;
            }
            if (_data[0] == 0xFF && _data[1] == 0xD8)
            {
                for (int i = 2; i + 8 < _data.Length;)
                {
                    if (_data[i] != 0xFF) return false;
                    byte marker = _data[i + 1];
                    int len = (_data[i + 2] << 8) | _data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        _m_height = (_data[i + 5] << 8) | _data[i + 6];
                        _m_width = (_data[i + 7] << 8) | _data[i + 8];
                        _m_pixels = null;
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        public Color GetPixel(int _x, int _y)
        {
            return pixels[Mathf.Clamp(_y, 0, _m_height - 1) * _m_width + Mathf.Clamp(_x, 0, _m_width - 1)];
        }

        public void SetPixel(int _x, int _y, Color _c)
        {
            if (_x >= 0 && _y >= 0 && _x < _m_width && _y < _m_height) pixels[_y * _m_width + _x] = _c;
        }

        public Color[] GetPixels()
        {
            Color[] r = new Color[pixels.Length];
            for (int i = 0; i < r.Length; i++) r[i] = _m_pixels[i];
            return r;
        }

        public void SetPixels(Color[] _colors)
        {
            for (int i = 0; i < _colors.Length && i < pixels.Length; i++) _m_pixels[i] = _colors[i];
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])pixels.Clone();
        }

        public void SetPixels32(Color32[] _colors)
        {
            for (int i = 0; i < _colors.Length && i < pixels.Length; i++) _m_pixels[i] = _colors[i];
        }

        public void Apply()
        {
        }

        public void Apply(bool _updateMipmaps, bool _makeNoLongerReadable = false)
        {
        }

        public bool Resize(int _width, int _height)
        {
            _m_width = _width;
            _m_height = _height;
            _m_pixels = null;
            return true;
        }
    }

    public class RenderTexture : Texture
    {
        bool _m_created;

        public RenderTexture(int _width, int _height, int _depth)
        {
            _m_width = _width;
            _m_height = _height;
            depth = _depth;
        }

        internal RenderTexture() : this(256, 256, 24)
        {
        }

        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public bool useMipMap { get; set; }
        public int antiAliasing { get; set; } = 1;

        public bool Create() { _m_created = true; return true; }
        public void Release() { _m_created = false; }
        public bool IsCreated() { return _m_created; }
        public static RenderTexture GetTemporary(int _width, int _height, int _depthBuffer = 0) { return new RenderTexture(_width, _height, _depthBuffer); }
        public static void ReleaseTemporary(RenderTexture _temp) { }
    }

    public sealed class Sprite : Object
    {
        internal Sprite()
        {
            texture = new Texture2D(2, 2);
            rect = new Rect(0f, 0f, 2f, 2f);
            pivot = new Vector2(1f, 1f);
            pixelsPerUnit = 100f;
        }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Vector4 border { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }

        public static Sprite Create(Texture2D _texture, Rect _rect, Vector2 _pivot)
        {
            return Create(_texture, _rect, _pivot, 100f);
        }

        public static Sprite Create(Texture2D _texture, Rect _rect, Vector2 _pivot, float _pixelsPerUnit)
        {
            return new Sprite { texture = _texture, rect = _rect, pivot = new Vector2(_pivot.x * _rect.width, _pivot.y * _rect.height), pixelsPerUnit = _pixelsPerUnit };
        }

        public static Sprite Create(Texture2D _texture, Rect _rect, Vector2 _pivot, float _pixelsPerUnit, uint _extrude, SpriteMeshType _meshType, Vector4 _border)
        {
            Sprite s = Create(_texture, _rect, _pivot, _pixelsPerUnit);
            s.border = _border;
            return s;
        }
    }

    public enum SpriteMeshType
    {
        FullRect = 0, Tight = 1
    }
}

namespace UnityEngine
{
    public sealed class ShaderVariantCollection : Object
    {
        public int shaderCount { get { return 0; } }
        public int variantCount { get { return 0; } }
        public bool isWarmedUp { get; private set; }

        public void WarmUp()
        {
            isWarmedUp = true;
        }

        public void Clear()
        {
        }
    }
}
