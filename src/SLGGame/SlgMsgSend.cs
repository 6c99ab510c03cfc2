using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The game's message bus: callbacks registered per message type receive each payload sent for that type.
	/// </summary>
	public static class SlgMsgSend
	{
		private static Dictionary<SlgMsgType, List<MsgCallBack>> _g_dCallBackDic = new Dictionary<SlgMsgType, List<MsgCallBack>>();

		public static void RegisterMsg(SlgMsgType _type, MsgCallBack _callBack)
		{
			if (null == _callBack)
			{
				return;
			}
			List<MsgCallBack> list;
			if (!_g_dCallBackDic.TryGetValue(_type, out list))
			{
				list = new List<MsgCallBack>();
				_g_dCallBackDic.Add(_type, list);
			}
			list.Add(_callBack);
		}

		public static void UnregisterMsg(SlgMsgType _type, MsgCallBack _callBack)
		{
			List<MsgCallBack> list;
			if (null == _callBack || !_g_dCallBackDic.TryGetValue(_type, out list))
			{
				return;
			}
			list.Remove(_callBack);
		}

		public static void SendMsg(SlgMsgType _type)
		{
			SendMsg(_type, null);
		}

		/// <summary>
		/// Handlers run on a copy of the list, so one may register or unregister while the message is sent.
		/// </summary>
		public static void SendMsg(SlgMsgType _type, object _obj)
		{
			List<MsgCallBack> list;
			if (!_g_dCallBackDic.TryGetValue(_type, out list) || list.Count == 0)
			{
				return;
			}
			MsgCallBack[] callBacks = list.ToArray();
			for (int i = 0; i < callBacks.Length; i++)
			{
				try
				{
					callBacks[i](_obj);
				}
				catch (Exception e)
				{
					Debug.LogError(_type + " " + e);
				}
			}
		}
	}
}
