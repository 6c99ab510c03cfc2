// Stand-in for UnityEngine.Debug: messages go to the console (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger(new ConsoleLogHandler());

        internal static string oneLine(object _message)
        {
            string s = _message == null ? "Null" : _message.ToString();
            if (s == null) return "";
            int nl = s.IndexOfAny(new[] { '\r', '\n' });
            return nl < 0 ? s : s.Substring(0, nl) + " ...";
        }

        public static void Log(object _message) { unityLogger.Log(LogType.Log, _message); }
        public static void LogFormat(string _format, params object[] _args) { unityLogger.LogFormat(LogType.Log, _format, _args); }
        public static void LogWarning(object _message) { unityLogger.Log(LogType.Warning, _message); }
        public static void LogWarningFormat(string _format, params object[] _args) { unityLogger.LogFormat(LogType.Warning, _format, _args); }
        public static void LogError(object _message) { unityLogger.Log(LogType.Error, _message); }
        public static void LogErrorFormat(string _format, params object[] _args) { unityLogger.LogFormat(LogType.Error, _format, _args); }
        public static void LogException(Exception _exception) { unityLogger.LogException(_exception, null); }
        public static void LogException(Exception _exception, Object _context) { unityLogger.LogException(_exception, _context); }
    }

    public enum LogType
    {
        Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4
    }

    public interface ILogHandler
    {
        void LogFormat(LogType _logType, Object _context, string _format, params object[] _args);
        void LogException(Exception _exception, Object _context);
    }

    public interface ILogger : ILogHandler
    {
        void Log(LogType _logType, object _message);
        void LogFormat(LogType _logType, string _format, params object[] _args);
        void LogError(string _tag, object _message);
    }

    internal sealed class ConsoleLogHandler : ILogHandler
    {
        public void LogFormat(LogType _logType, Object _context, string _format, params object[] _args)
        {
            // With no arguments the format string is used as it stands, so braces in it stay
            // literal, while Unity's handler always runs string.Format, which throws on a
            // placeholder with no argument.
            string s = _args == null || _args.Length == 0 ? _format : string.Format(_format, _args);
            string prefix = _logType == LogType.Log ? "" : "[" + _logType + "] ";
            Console.WriteLine(prefix + Debug.oneLine(s));
            Application.raiseLog(s, "", _logType);
        }

        public void LogException(Exception _exception, Object _context)
        {
            string st = _exception.StackTrace;
            string where = string.IsNullOrEmpty(st) ? "" : " (" + Debug.oneLine(st.TrimStart()).Replace(" ...", "") + ")";
            string msg = _exception.GetType().Name + ": " + Debug.oneLine(_exception.Message);
            Console.WriteLine("[Exception] " + msg + where);
            Application.raiseLog(msg, st ?? "", LogType.Exception);
        }
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler _logHandler)
        {
            logHandler = _logHandler;
            logEnabled = true;
            filterLogType = LogType.Log;
        }

        public ILogHandler logHandler { get; set; }
        public bool logEnabled { get; set; }
        public LogType filterLogType { get; set; }

        public bool IsLogTypeAllowed(LogType _logType)
        {
            if (!logEnabled) return false;
            if (_logType == LogType.Exception) return true;
            return filterLogType == LogType.Exception || _logType <= filterLogType;
        }

        public void Log(LogType _logType, object _message)
        {
            // Unity's Logger hands the whole message text to its handler, but this stub passes
            // only the text up to the first line break, with " ..." added, so the handler and
            // Application.raiseLog never see the rest.
            if (IsLogTypeAllowed(_logType)) logHandler.LogFormat(_logType, null, "{0}", Debug.oneLine(_message));
        }

        public void LogError(string _tag, object _message) { Log(LogType.Error, _tag + ": " + Debug.oneLine(_message)); }

        public void LogFormat(LogType _logType, string _format, params object[] _args)
        {
            if (IsLogTypeAllowed(_logType)) logHandler.LogFormat(_logType, null, _format, _args);
        }

        public void LogFormat(LogType _logType, Object _context, string _format, params object[] _args)
        {
            if (IsLogTypeAllowed(_logType)) logHandler.LogFormat(_logType, _context, _format, _args);
        }

        public void LogException(Exception _exception, Object _context)
        {
            if (logEnabled) logHandler.LogException(_exception, _context);
        }
    }
}
