using System.Reflection;

namespace SLGGame
{
    /// <summary>A window's one instance reached by its class alone (its static instance).</summary>
    public static class SLGSingletonUI<T> where T : class
    {
        public static T instance
        {
            get
            {
                PropertyInfo p = typeof(T).GetProperty("instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                return null == p ? null : p.GetValue(null) as T;
            }
        }
    }
}
