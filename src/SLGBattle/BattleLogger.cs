/*
 * Implements ILogger by handing each call straight to UnityEngine.Debug at the matching level,
 * with no buffering, file output or filtering.
 */
using System;

namespace SLGBattle
{
    /// <summary>
    /// The battle's log, written to the engine's log.
    /// </summary>
    public class BattleLogger : ILogger
    {
        /// <summary>
        /// Logs rather than saves: _name "fps" with _msg "30" prints "fps: 30".
        /// </summary>
        public void SaveFpsLog(string _msg, string _name)
        {
            UnityEngine.Debug.Log(_name + ": " + _msg);
        }

        public void Log(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        /// <summary>
        /// msg and args follow string.Format rules, as UnityEngine.Debug.LogFormat applies them.
        /// </summary>
        public void LogFormat(string msg, params object[] args)
        {
            UnityEngine.Debug.LogFormat(msg, args);
        }

        public void LogError(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }

        public void LogErrorFormat(string msg, params object[] args)
        {
            UnityEngine.Debug.LogErrorFormat(msg, args);
        }

        public void LogWarning(string msg)
        {
            UnityEngine.Debug.LogWarning(msg);
        }

        public void LogWarningFormat(string msg, params object[] args)
        {
            UnityEngine.Debug.LogWarningFormat(msg, args);
        }

        public void LogException(Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }

        /// <summary>
        /// Empty, since forwarding to UnityEngine.Debug needs nothing set up first.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
