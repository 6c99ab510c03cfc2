// Stand-in for UnityEngine.SceneManagement, which src names in a using line only; a namespace reaches another assembly only through a type.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
