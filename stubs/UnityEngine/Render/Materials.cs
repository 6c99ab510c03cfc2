// Stand-in for UnityEngine's Shader, Material, Texture, Texture2D, RenderTexture and Sprite: plain holders of their values (the engine is not rebuilt; see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> _m_props = new Dictionary<string, object>();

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

        /// <summary>
        /// Offset and scale are kept under keys of their own rather than in one _MainTex_ST vector
        /// as in Unity, so GetVector("_MainTex_ST") does not see them.
        /// </summary>
        public Vector2 mainTextureOffset { get { return (Vector2)GetVector("_MainTex_ST_Offset"); } set { SetVector("_MainTex_ST_Offset", value); } }
        public Vector2 mainTextureScale { get { Vector4 v = GetVector("_MainTex_ST_Scale"); return v == Vector4.zero ? Vector2.one : (Vector2)v; } set { SetVector("_MainTex_ST_Scale", value); } }

        T get<T>(string _name, T _def)
        {
            return _m_props.TryGetValue(_name, out object v) && v is T t ? t : _def;
        }

        public void SetFloat(string _name, float _v) { _m_props[_name] = _v; }
        public void SetVector(string _name, Vector4 _v) { _m_props[_name] = _v; }
        public Vector4 GetVector(string _name) { return get(_name, Vector4.zero); }

        public void CopyPropertiesFromMaterial(Material _m)
        {
            foreach (var kv in _m._m_props) _m_props[kv.Key] = kv.Value;
        }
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
    }

    public class Texture2D : Texture
    {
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

        /// <summary>
        /// Only width and height are read from a PNG or JPEG header and no pixels are decoded,
        /// unlike Unity, which loads the image into the texture.
        /// </summary>
        public bool LoadImage(byte[] _data)
        {
            if (_data == null || _data.Length < 24) return false;
            if (_data[0] == 0x89 && _data[1] == 'P' && _data[2] == 'N' && _data[3] == 'G')
            {
                _m_width = (_data[16] << 24) | (_data[17] << 16) | (_data[18] << 8) | _data[19];
                _m_height = (_data[20] << 24) | (_data[21] << 16) | (_data[22] << 8) | _data[23];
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
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int _width, int _height, int _depth)
        {
            _m_width = _width;
            _m_height = _height;
            depth = _depth;
        }

        internal RenderTexture() : this(256, 256, 24)
        {
        }

        public int depth { get; set; }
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
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D _texture, Rect _rect, Vector2 _pivot)
        {
            return Create(_texture, _rect, _pivot, 100f);
        }

        public static Sprite Create(Texture2D _texture, Rect _rect, Vector2 _pivot, float _pixelsPerUnit)
        {
            return new Sprite { texture = _texture, rect = _rect, pivot = new Vector2(_pivot.x * _rect.width, _pivot.y * _rect.height), pixelsPerUnit = _pixelsPerUnit };
        }
    }
}

namespace UnityEngine
{
    public sealed class ShaderVariantCollection : Object
    {
        public bool isWarmedUp { get; private set; }

        /// <summary>
        /// Only sets the flag, while Unity compiles the collection's shader variants.
        /// </summary>
        public void WarmUp()
        {
            isWarmedUp = true;
        }
    }
}
