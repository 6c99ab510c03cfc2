using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Small common helpers of the framework.
    /// </summary>
    public static class ALCommon
    {
        /// <summary>
        /// One key of two ids: the first in the high 32 bits, the second in the low 32 bits.
        /// </summary>
        public static long mergeInt(int _high, int _low)
        {
            return ((long)_high << 32) | (uint)_low;
        }

        public static long getEnumCount(Type _enumType)
        {
            return Enum.GetValues(_enumType).Length;
        }

        /// <summary>
        /// Takes the object out of its parent and destroys it.
        /// </summary>
        public static void releaseGameObj(GameObject _go)
        {
            if (null == _go)
            {
                return;
            }
            _go.transform.SetParent(null, false);
            UnityEngine.Object.Destroy(_go);
        }

        public static GameObject GetObjectByName(string _name)
        {
            return GameObject.Find(_name);
        }
    }
}
