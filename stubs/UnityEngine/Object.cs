// Stand-in for the Unity engine's base object (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public class Object
    {
    }
}
