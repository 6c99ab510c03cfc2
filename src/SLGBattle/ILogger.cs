using System;
using UnityEngine;

namespace SLGBattle
{
/// <summary>
/// 日志信息输出接口
/// </summary>
public interface ILogger
{
    /// <summary>
    /// Takes the message and a name.
    /// </summary>
    void SaveFpsLog(string _msg, string _name);

	/// <summary>
	/// 普通日志
	/// </summary>
	void Log( string msg );
	/// <summary>
	/// 带格式的普通日志
	/// </summary>
	void LogFormat( string msg, params object[] args );
	/// <summary>
	/// 错误日志
	/// </summary>
	void LogError( string msg );
	/// <summary>
	/// 带格式的错误日志
	/// </summary>
	void LogErrorFormat( string msg, params object[] args );
    /// <summary>
    /// 警告日志
    /// </summary>
    void LogWarning(string msg);
    /// <summary>
    /// 带格式的警告日志
    /// </summary>
    void LogWarningFormat(string msg, params object[] args);

	/// <summary>
	/// 输出异常信息
	/// </summary>
	void LogException( System.Exception e );

    /// <summary>
    /// 初始化接口
    /// </summary>
    void Initialize();
}
}
