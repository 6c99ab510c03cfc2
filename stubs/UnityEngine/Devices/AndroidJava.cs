// Stand-in for UnityEngine's Android bridge: no Java runs; calls answer the default or a plain value (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string _className, params object[] _args)
        {
            className = _className;
        }

        internal AndroidJavaObject()
        {
        }

        internal string className { get; set; }

        internal static T plain<T>()
        {
            Type t = typeof(T);
            if (t == typeof(string)) return (T)(object)"";
            if (typeof(AndroidJavaObject).IsAssignableFrom(t)) return (T)Activator.CreateInstance(t, true);
            return default(T);
        }

        /// <summary>
        /// Call, CallStatic and GetStatic ignore their names and arguments and run no Java, unlike
        /// Unity, which invokes the Java member.
        /// </summary>
        public T Call<T>(string _methodName, params object[] _args) { return plain<T>(); }
        public T CallStatic<T>(string _methodName, params object[] _args) { return plain<T>(); }
        public T GetStatic<T>(string _fieldName) { return plain<T>(); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string _className)
        {
            className = _className;
        }

        internal AndroidJavaClass()
        {
        }
    }
}
