namespace SLGGame.Lua
{
    [System.Serializable]
    public class Injection
    {
        public string name;
    }
}
