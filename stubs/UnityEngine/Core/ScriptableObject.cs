// Stand-in for UnityEngine.ScriptableObject (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type _type)
        {
            return (ScriptableObject)Activator.CreateInstance(_type, true);
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }
    }
}
