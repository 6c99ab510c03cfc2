// Stand-in for the JPush push SDK binding (no push service runs here): keeps the callback object's name and the debug flag.
namespace JPush
{
    public static class JPushBinding
    {
        public static string gameObjectName { get; private set; }
        public static bool isDebug { get; private set; }

        public static void Init(string _gameObject)
        {
            gameObjectName = _gameObject;
        }

        public static void SetDebug(bool _enable)
        {
            isDebug = _enable;
        }
    }
}
