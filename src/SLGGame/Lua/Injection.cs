/*
 * Serializable holder for one name string, with no behaviour.
 */
namespace SLGGame.Lua
{
    [System.Serializable]
    public partial class Injection
    {
        public string name;
    }
}
