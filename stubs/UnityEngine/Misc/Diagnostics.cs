// Stand-in for UnityEngine.Profiling.Profiler and UnityEngine.Assertions.Assert (the engine is not rebuilt; see README).
using System;

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static bool enabled { get; set; }
        public static void BeginSample(string _name) { }
        public static void BeginSample(string _name, Object _targetObject) { }
        public static void EndSample() { }
        public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalMemory(false); }
        public static long GetTotalReservedMemoryLong() { return GC.GetTotalMemory(false); }
        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
        public static long GetMonoHeapSizeLong() { return GC.GetTotalMemory(false); }
    }
}

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string _message, string _userMessage) : base(_userMessage == null ? _message : _message + "\n" + _userMessage)
        {
        }
    }

    public static class Assert
    {
        public static bool raiseExceptions = true;

        static void fail(string _message, string _user)
        {
            if (raiseExceptions) throw new AssertionException(_message, _user);
            Debug.LogError(_message + (_user == null ? "" : " " + _user));
        }

        public static void IsTrue(bool _condition, string _message = null) { if (!_condition) fail("Value was False", _message); }
        public static void IsFalse(bool _condition, string _message = null) { if (_condition) fail("Value was True", _message); }
        public static void IsNull(object _value, string _message = null) { if (!(_value == null || (_value is Object o && o == null))) fail("Value was not Null", _message); }
        public static void IsNotNull(object _value, string _message = null) { if (_value == null || (_value is Object o && o == null)) fail("Value was Null", _message); }
        public static void AreEqual<T>(T _expected, T _actual, string _message = null) { if (!Equals(_expected, _actual)) fail("Values are not equal. Expected: " + _expected + " == " + _actual, _message); }
        public static void AreNotEqual<T>(T _expected, T _actual, string _message = null) { if (Equals(_expected, _actual)) fail("Values are equal. Expected: " + _expected + " != " + _actual, _message); }
    }
}
