using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Calls back on a tap anywhere on the screen while its object is active (closes a tip).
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
            if (null != _m_dCallBack && Input.GetMouseButtonDown(0))
            {
                _m_dCallBack();
            }
        }
    }
}
