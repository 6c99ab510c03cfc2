using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Small shared helpers: two ids as one key, scene roots by name, releasing objects, enum sizes.
    /// </summary>
    public static class ALCommon
    {
        /// <summary>A key of two ids: _high in the upper 32 bits, _low in the lower.</summary>
        public static long mergeInt(int _high, int _low)
        {
            return ((long)_high << 32) | (uint)_low;
        }

        /// <summary>The scene object of that name; made (empty, at the top) when the scene has none.</summary>
        public static GameObject GetObjectByName(string _name)
        {
            GameObject go = GameObject.Find(_name);
            if (null == go)
            {
                go = new GameObject(_name);
            }
            return go;
        }

        public static void releaseGameObj(GameObject _go)
        {
            if (null != _go)
            {
                UnityEngine.Object.Destroy(_go);
            }
        }

        public static int getEnumCount(Type _enumType)
        {
            return Enum.GetValues(_enumType).Length;
        }
    }
}
