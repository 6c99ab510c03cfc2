/*
 * Shows one chat row with two message panels, left for other senders and right for the local
 * player, and displays only the panel that matches the message. RefreshChatItem binds the message
 * to that panel and caches its text height and translate-area height for GetPerredHeight and
 * GetTranslateHeight.
 */
using UnityEngine;
using GarvaFen;


namespace SLGGame
{
    // NUIWnd Gen
    public partial class GUIWndChatItem : _ATALUGUIBasicGridItemWnd<GUIMonoChatItem>
    {
        public GUIWndChatItem(GUIMonoChatItem _wnd) : base(_wnd) { }
        
        
        // FUNCTIONS
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.monoChatLeft)
            {
                _m_wLeftChatInfo = new GUIWndChatInfoItem(wnd.monoChatLeft);
            }

            if (null != wnd.monoChatRight)
            {
                _m_wRightChatInfo = new GUIWndChatInfoItem(wnd.monoChatRight);
            }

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

        public void RefreshChatItem(ChatInfo _chatInfo, bool _init = true)
        {
            if(null == _chatInfo)
            {
                return;
            }

            // When called from GUIWndChatContainer, _init keeps its default of true, so each
            // rebind resets the message's translated state.
            bool isSelf = _chatInfo.isSelf();
            if (isSelf)
            {
                if(null != _m_wLeftChatInfo)
                {
                    _m_wLeftChatInfo.hideWnd();
                }
                if(null != _m_wRightChatInfo)
                {
                    _m_wRightChatInfo.showWnd();
                    _m_wRightChatInfo.RefreshInfo(_chatInfo, _init);
                    // Heights are read after RefreshInfo has set the new text, so they match the
                    // message just bound.
                    _m_vPreferredHeight = _m_wRightChatInfo.GetPerredHeight();
                    _m_vTranslateHeight = _m_wRightChatInfo.GetTranslateHeight();
                }
            }
            else
            {
                if (null != _m_wLeftChatInfo)
                {
                    _m_wLeftChatInfo.showWnd();
                    _m_wLeftChatInfo.RefreshInfo(_chatInfo, _init);
                    _m_vPreferredHeight = _m_wLeftChatInfo.GetPerredHeight();
                    _m_vTranslateHeight = _m_wLeftChatInfo.GetTranslateHeight();
                }

                if (null != _m_wRightChatInfo)
                {
                    _m_wRightChatInfo.hideWnd();
                }
            }
            
        }

        public float GetPerredHeight()
        {
            // A cached height of 0 falls back to the left panel's label, for example when the
            // shown panel's GetPerredHeight returned 0.
            if(_m_vPreferredHeight == 0)
            {
                return _m_wLeftChatInfo.wnd.txtContent.preferredHeight;
            }

            return _m_vPreferredHeight;
        }

        public float GetTranslateHeight()
        {
            return _m_vTranslateHeight;
        }

    }
}
