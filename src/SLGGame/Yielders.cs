using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Shared yield instructions: one WaitForSeconds a duration, made once.
	/// </summary>
	public static class Yielders
	{
		private static Dictionary<float, WaitForSeconds> _g_waitDic = new Dictionary<float, WaitForSeconds>();

		public static WaitForSeconds GetWaitForSeconds(float _seconds)
		{
			WaitForSeconds wait;
			if (!_g_waitDic.TryGetValue(_seconds, out wait))
			{
				wait = new WaitForSeconds(_seconds);
				_g_waitDic.Add(_seconds, wait);
			}
			return wait;
		}
	}
}
