using System;
using System.Collections.Generic;

public interface ISDKLoggerHandler
{
    void AddLog(string _log);

}

/// <summary>
/// Static log fan-out: every message goes to each registered handler and then to the Unity console.
/// </summary>
public class SDKLogger
{
    private enum LogType
    {
        Log,
        Warning,
        Error,
    }

    /// <summary>
    /// 注册
    /// </summary>
    /// <param name="_handler"></param>
    public static void RegistHandler(ISDKLoggerHandler _handler)
    {
        // Registration ignores duplicates, so a handler receives each line once however often it
        // registers.
        if (null == _mHandlerList) return;

        if (_mHandlerList.Contains(_handler)) return;

        _mHandlerList.Add(_handler);
    }

    /// <summary>
    /// 解除
    /// </summary>
    /// <param name="_handler"></param>
    public static void UnRegistHandler(ISDKLoggerHandler _handler)
    {
        if (null == _mHandlerList) return;

        if (!_mHandlerList.Contains(_handler)) return;

        _mHandlerList.Remove(_handler);
    }

    static List<ISDKLoggerHandler> _mHandlerList = new List<ISDKLoggerHandler>();

    private static void AddLog(string _log, LogType _logType)
    {
        if (null == _mHandlerList) return;

        // Warnings and errors are wrapped in rich-text color tags for handlers; the Unity console
        // still gets the plain message.
        switch (_logType)
        {
            case LogType.Warning:
                _log = "<color=yellow>" + _log + "</color>";
                break;
            case LogType.Error:
                _log = "<color=red>" + _log + "</color>";
                break;
        }

        // Indexed loop over the live list; a handler that registers or unregisters from inside
        // AddLog changes Count mid-walk and can skip or repeat handlers.
        for (int i = 0; i < _mHandlerList.Count; i++)
        {
            var _handler = _mHandlerList[i];
            if (null == _handler)
            {
                continue;
            }
            _handler.AddLog(_log);
        }
    }

    public static void LogError(string message)
    {
        AddLog(message, LogType.Error);
        UnityEngine.Debug.LogError(message);
    }

    //
    // 摘要:
    //     Logs an error formatted message.
    //
    // 参数:
    //   format:
    //
    //   args:
    public static void LogErrorFormat(string format, params object[] args)
    {
        // string.Format throws on a malformed format string or too few args, and then nothing is
        // logged anywhere.
        var log = string.Format(format, args);
        AddLog(log, LogType.Error);
        UnityEngine.Debug.LogError(log);
    }
    //
    // 摘要:
    //     Logs a warning message.
    //
    // 参数:
    //   message:
    //     String or object to be converted to string representation for display.
    public static void LogWarning(string message)
    {
        AddLog(message, LogType.Warning);
        UnityEngine.Debug.LogWarning( message);
    }

    //
    // 摘要:
    //     A variant of Debug.LogWarning that logs a warning message to the console.
    //
    // 参数:
    //   format:
    //
    //   args:
    public static void LogWarningFormat(string format, params object[] args)
    {
        var log = string.Format(format, args);
        AddLog(log, LogType.Warning);
        UnityEngine.Debug.LogWarning( log);
    }
    //
    // 摘要:
    //     Logs a message to the Unity Console.
    //
    // 参数:
    //   message:
    //     String or object to be converted to string representation for display.
    public static void Log(string message)
    {
        AddLog(message, LogType.Log);
        UnityEngine.Debug.Log( message);
    }

    //
    // 摘要:
    //     Logs a formatted message.
    //
    // 参数:
    //   format:
    //     A composite format string.
    //
    //   args:
    //     Format arguments.
    public static void LogFormat( string format, params object[] args)
    {
        var log = string.Format(format, args);
        AddLog(log, LogType.Log);
        UnityEngine.Debug.Log(log);
    }
}
