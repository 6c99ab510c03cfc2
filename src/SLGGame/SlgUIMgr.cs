using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Keeps the UI context (the stack of shown NORMAL-layer windows), loads a scene's first windows, opens
    /// a window over the current one and returns from it, and discards every window it handled.
    /// </summary>
    public class SlgUIMgr
    {
        private static SlgUIMgr _g_instance;

        public static SlgUIMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new SlgUIMgr();
                }
                return _g_instance;
            }
        }

        private UIContext _m_cContext = new UIContext();
        private List<IUIController> _m_lInitList = new List<IUIController>();
        private List<IUIController> _m_lUsedList = new List<IUIController>();

        public UIContext UiContext { get { return _m_cContext; } }

        public void AddInitUIObj(IUIController _wnd)
        {
            if (null == _wnd || _m_lInitList.Contains(_wnd))
            {
                return;
            }
            _m_lInitList.Add(_wnd);
            _use(_wnd);
        }

        /// <summary>Loads every window added by AddInitUIObj; _done runs once all are loaded, a frame on at the soonest
        /// (as bundles load: the scene's callers register what waits on its init after entering it).</summary>
        public void loadAllObj(Action _done)
        {
            List<IUIController> list = new List<IUIController>(_m_lInitList);
            int left = list.Count + 1;
            Action step = () =>
            {
                left--;
                if (left == 0 && null != _done)
                {
                    _done();
                }
            };
            foreach (IUIController wnd in list)
            {
                _AALBasicUIWnd basic = wnd as _AALBasicUIWnd;
                if (null == basic)
                {
                    step();
                }
                else
                {
                    basic.load(step);
                }
            }
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(step));
        }

        /// <summary>Discards every window this manager loaded or showed, and empties the context.</summary>
        public void discardAllObj()
        {
            List<IUIController> list = new List<IUIController>(_m_lUsedList);
            _m_lUsedList.Clear();
            _m_lInitList.Clear();
            _m_cContext.Clear();
            foreach (IUIController wnd in list)
            {
                wnd.discard();
            }
            _m_cContext.Clear();
        }

        /// <summary>
        /// Shows the named window; a NORMAL-layer window first hides the one on top of the context, which
        /// keeps its place there.
        /// </summary>
        public void PushWindow(string _name)
        {
            IUIController wnd = SlgUIType.GetWnd(_name);
            if (null == wnd)
            {
                Debug.LogError("SlgUIMgr.PushWindow: no window " + _name);
                return;
            }
            _use(wnd);
            if (wnd.wndLayer == EALUIWndLayer.NORMAL)
            {
                string top = _m_cContext.Peek();
                if (!string.IsNullOrEmpty(top) && top != _name)
                {
                    IUIController topWnd = SlgUIType.GetWnd(top);
                    if (null != topWnd && topWnd.isOpened)
                    {
                        topWnd.UIMgrHide(null);
                    }
                }
            }
            wnd.UIMgrShow(null);
        }

        /// <summary>Hides the named window; if it was on top, the window below it comes back.</summary>
        public void PopWindow(string _name, Action _done)
        {
            IUIController wnd = SlgUIType.GetWnd(_name);
            bool wasTop = _m_cContext.Peek() == _name;
            if (null != wnd)
            {
                wnd.hideWnd(null);
            }
            _m_cContext.Remove(_name);
            if (wasTop && _m_cContext.Count > 0)
            {
                IUIController below = SlgUIType.GetWnd(_m_cContext.Peek());
                if (null != below && !below.isOpened)
                {
                    below.UIMgrShow(null);
                }
            }
            if (null != _done)
            {
                _done();
            }
        }

        /// <summary>A NORMAL-layer window being shown goes on top of the context.</summary>
        public void onWndShow(IUIController _wnd)
        {
            _use(_wnd);
            _m_cContext.Push(_wnd.UIName);
        }

        public void onWndHide(IUIController _wnd)
        {
            _m_cContext.Remove(_wnd.UIName);
        }

        private void _use(IUIController _wnd)
        {
            if (!_m_lUsedList.Contains(_wnd))
            {
                _m_lUsedList.Add(_wnd);
            }
        }
    }
}
