// Stand-in for UnityEngine.TextAsset (the engine is not rebuilt; see README).
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] _m_bytes = new byte[0];

        public TextAsset()
        {
        }

        public TextAsset(string _text)
        {
            _m_bytes = Encoding.UTF8.GetBytes(_text ?? "");
        }

        internal TextAsset(string _name, byte[] _bytes)
        {
            name = _name;
            _m_bytes = _bytes;
        }

        public byte[] bytes
        {
            get { return _m_bytes; }
        }

        public string text
        {
            get
            {
                int skip = _m_bytes.Length >= 3 && _m_bytes[0] == 0xEF && _m_bytes[1] == 0xBB && _m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(_m_bytes, skip, _m_bytes.Length - skip);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
