using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A part of a window around a mono that already exists (a child of the window's copy, or a clone of
    /// an item). The constructor runs _onWndInitDone; show and hide switch the mono's object.
    /// </summary>
    public abstract class _ATALBasicUISubWnd<T> where T : _AALBasicUIWndMono
    {
        private T _m_wWnd;
        private bool _m_bIsShow;
        private bool _m_bIsInited;

        protected _ATALBasicUISubWnd(T _wnd) : this(_wnd, true)
        {
        }

        /// <summary>
        /// With _initNow off, _onWndInitDone waits for the first show (once the subclass's constructor has run).
        /// </summary>
        protected _ATALBasicUISubWnd(T _wnd, bool _initNow)
        {
            _m_wWnd = _wnd;
            _m_bIsShow = false;
            if (_initNow)
            {
                _m_bIsInited = true;
                _onWndInitDone();
            }
        }

        public T wnd { get { return _m_wWnd; } }
        public bool isShow { get { return _m_bIsShow; } }

        public GameObject getGameObj()
        {
            return null == _m_wWnd ? null : _m_wWnd.gameObject;
        }

        protected abstract void _onWndInitDone();
        protected abstract void _onShowWnd();
        protected abstract void _onHideWnd();
        protected abstract void _onReset();
        protected abstract void _onDiscard();

        public void showWnd()
        {
            if (null != _m_wWnd)
            {
                _m_wWnd.gameObject.SetActive(true);
            }
            if (!_m_bIsInited)
            {
                _m_bIsInited = true;
                _onWndInitDone();
            }
            if (_m_bIsShow)
            {
                return;
            }
            _m_bIsShow = true;
            _onShowWnd();
        }

        public void hideWnd()
        {
            if (_m_bIsShow)
            {
                _m_bIsShow = false;
                _onHideWnd();
            }
            if (null != _m_wWnd)
            {
                _m_wWnd.gameObject.SetActive(false);
            }
        }

        public void resetWnd()
        {
            _onReset();
        }

        public virtual void discard()
        {
            if (_m_bIsShow)
            {
                _m_bIsShow = false;
                _onHideWnd();
            }
            _onDiscard();
        }
    }
}
