using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// A game window with one instance per window class. A NORMAL-layer window joins the UI manager's
    /// context while shown; OpenWnd/OnReturn go through the manager, which hides and restores the window below.
    /// </summary>
    public abstract class SLGBasicUIWnd<W, M> : _AWCGGGUIBasicWnd<M>, IUIController
        where W : SLGBasicUIWnd<W, M>
        where M : _AALBasicUIWndMono
    {
        private static W _g_instance;

        public static W instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = (W)Activator.CreateInstance(typeof(W), true);
                }
                return _g_instance;
            }
        }

        private bool _m_bMgrHide;
        private DateTime _m_tLastCloseTime;

        protected SLGBasicUIWnd(EALUIWndLayer _layer) : base(_layer)
        {
            if (!SlgUIType.ContainWnd(GetType().Name))
            {
                SlgUIType.AddWnd(GetType().Name, this);
            }
        }

        public virtual string UIName { get { return GetType().Name; } }
        public virtual int UINameId { get { return UIName.GetHashCode(); } }
        public GUISceneType SceneType { get { return GUISceneType.None; } }
        public DateTime LastCloseTime { get { return _m_tLastCloseTime; } }
        public bool isOpened { get { return isShow; } }

        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public override void showWnd(Action _delegate = null)
        {
            if (wndLayer == EALUIWndLayer.NORMAL)
            {
                SlgUIMgr.instance.onWndShow(this);
            }
            base.showWnd(_delegate);
        }

        public override void hideWnd(Action _delegate = null)
        {
            if (isShow)
            {
                _m_tLastCloseTime = DateTime.Now;
            }
            if (!_m_bMgrHide)
            {
                SlgUIMgr.instance.onWndHide(this);
            }
            base.hideWnd(_delegate);
        }

        public override void discard()
        {
            SlgUIMgr.instance.onWndHide(this);
            base.discard();
        }

        /// <summary>Shown by the UI manager.</summary>
        public void UIMgrShow(Action _delegate)
        {
            showWnd(_delegate);
        }

        /// <summary>Hidden by the UI manager; the window keeps its place in the context.</summary>
        public void UIMgrHide(Action _delegate)
        {
            _m_bMgrHide = true;
            try
            {
                hideWnd(_delegate);
            }
            finally
            {
                _m_bMgrHide = false;
            }
        }

        /// <summary>Opens this window over the current one, which comes back on OnReturn.</summary>
        public void OpenWnd()
        {
            SlgUIMgr.instance.PushWindow(UIName);
        }

        public void OnReturn()
        {
            SlgUIMgr.instance.PopWindow(UIName, null);
        }
    }
}
