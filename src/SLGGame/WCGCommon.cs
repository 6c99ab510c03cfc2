using System;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Small shared helpers: component lookup and protocol logging.
	/// </summary>
	public static class WCGCommon
	{
		/// <summary>
		/// Returns the object's component of type T, adding one first if it has none.
		/// </summary>
		public static T AddMissingComponent<T>(GameObject _go) where T : Component
		{
			T comp = _go.GetComponent<T>();
			if (null == comp)
			{
				comp = _go.AddComponent<T>();
			}
			return comp;
		}

		/// <summary>
		/// Logs one line of network traffic.
		/// </summary>
		public static void NetSend(string _log)
		{
			Debug.Log(_log);
		}

		/// <summary>
		/// Lists a message's readable values (public fields, properties and get methods) as "name:value" pairs.
		/// </summary>
		public static string GetInfoPropertys(object _obj)
		{
			if (null == _obj)
			{
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();
			Type type = _obj.GetType();
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				sb.Append(f.Name).Append(':').Append(f.GetValue(_obj)).Append("; ");
			}
			foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (p.CanRead && p.GetIndexParameters().Length == 0)
				{
					sb.Append(p.Name).Append(':').Append(p.GetValue(_obj)).Append("; ");
				}
			}
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (m.Name.StartsWith("get") && !m.IsSpecialName && m.GetParameters().Length == 0 && m.ReturnType != typeof(void))
				{
					sb.Append(m.Name.Substring(3)).Append(':').Append(m.Invoke(_obj, null)).Append("; ");
				}
			}
			return sb.ToString();
		}
	}
}
