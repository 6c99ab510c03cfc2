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

        public void Reset()
        {
            _m_dCacheDic.Clear();
        }
    }
}
