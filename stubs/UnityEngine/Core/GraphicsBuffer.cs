// Stand-in for UnityEngine.GraphicsBuffer, named by a `using static` line only (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public sealed class GraphicsBuffer : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
