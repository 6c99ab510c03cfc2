using System;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// While its object is shown, a press anywhere on the screen runs the callback (e.g. to hide a tip).
	/// </summary>
	public class ScreenClickActionProcessor : MonoBehaviour
	{
		private Action _m_dCallBack;

		public void SetCallBack(Action _callBack)
		{
			_m_dCallBack = _callBack;
		}

		private void Update()
		{
			bool pressed = Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began);
			if (pressed && null != _m_dCallBack)
			{
				_m_dCallBack();
			}
		}
	}
}
