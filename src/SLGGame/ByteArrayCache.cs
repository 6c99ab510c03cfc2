using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// Byte buffers kept by size for reuse; Reset drops them all (on quit).
    /// </summary>
    public class ByteArrayCache
    {
        private static ByteArrayCache _g_instance = new ByteArrayCache();

        private Dictionary<int, Stack<byte[]>> _m_dCacheDic = new Dictionary<int, Stack<byte[]>>();

        public static ByteArrayCache Instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ByteArrayCache();
                }
                return _g_instance;
            }
        }

        public byte[] Get(int _size)
        {
            Stack<byte[]> stack;
            if (_m_dCacheDic.TryGetValue(_size, out stack) && stack.Count > 0)
            {
                return stack.Pop();
            }
            return new byte[_size];
        }

        public void Release(byte[] _buf)
        {
            if (null == _buf)
            {
                return;
            }
            Stack<byte[]> stack;
            if (!_m_dCacheDic.TryGetValue(_buf.Length, out stack))
            {
                stack = new Stack<byte[]>();
                _m_dCacheDic.Add(_buf.Length, stack);
            }
            stack.Push(_buf);
        }

        public void Reset()
        {
            _m_dCacheDic.Clear();
        }
    }
}
