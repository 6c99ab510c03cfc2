/*
 * Shares one comparer that treats EnumAttribute values as equal when their sbyte values match and
 * uses that sbyte value as the hash, for dictionaries or sets keyed by the enum.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    public static class EnumComparerUtil
    {
        public static EnumAttributeComparer enumAttribute = new EnumAttributeComparer();
    }

    public class EnumAttributeComparer : IEqualityComparer<EnumAttribute>
    {
        public bool Equals(EnumAttribute x, EnumAttribute y)
        {
            return (sbyte)x == (sbyte)y;
        }

        public int GetHashCode(EnumAttribute _obj)
        {
            return (sbyte)_obj;
        }
    }
}
