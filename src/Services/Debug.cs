using System;

namespace Services
{
    /// <summary>
    /// The battle log under the name the battle files import; it writes through
    /// SLGBattle.Services.Debug.
    /// </summary>
    public static class Debug
    {
        public static void LogError(string _msg)
        {
            global::SLGBattle.Services.Debug.LogError(_msg);
        }

        public static void LogErrorFormat(string _msg, params object[] _args)
        {
            global::SLGBattle.Services.Debug.LogErrorFormat(_msg, _args);
        }

        public static void LogWarning(string _msg)
        {
            global::SLGBattle.Services.Debug.LogWarning(_msg);
        }

        public static void LogException(Exception _e)
        {
            global::SLGBattle.Services.Debug.LogException(_e);
        }
    }
}
