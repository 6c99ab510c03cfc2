// Stand-in for the AIHelp customer-support SDK (no support service here): initialises and records what would be shown.
namespace AIHelp
{
    public static class AIHelpSupport
    {
        public static string appId { get; private set; }
        public static string userId { get; private set; }
        public static string lastEntrance { get; private set; }
        private static bool _g_inited;

        public static void Initialize(string _domain, string _appId)
        {
            appId = _appId;
            _g_inited = true;
        }

        public static bool IsAIHelpInitialized()
        {
            return _g_inited;
        }

        public static void UpdateUserInfo(string _userId)
        {
            userId = _userId;
        }

        public static void Show(string _entranceId)
        {
            lastEntrance = _entranceId;
        }
    }
}
