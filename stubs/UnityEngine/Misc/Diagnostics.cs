// Stand-in for UnityEngine.Profiling and UnityEngine.Assertions, which src names in using lines only; a namespace reaches another assembly only through a type.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
