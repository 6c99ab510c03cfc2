// Stand-in for UnityEngine.SystemInfo: plain values of one plain device (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        static string _g_id;

        public static string deviceUniqueIdentifier
        {
            get
            {
                if (_g_id == null)
                {
                    string key = "__deviceUniqueIdentifier";
                    _g_id = PlayerPrefs.GetString(key, "");
                    if (_g_id.Length == 0)
                    {
                        _g_id = Guid.NewGuid().ToString("N");
                        PlayerPrefs.SetString(key, _g_id);
                    }
                }
                return _g_id;
            }
        }
    }
}
