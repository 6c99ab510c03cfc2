/*
 * Wraps one emoji picker cell. It loads the icon sprite from a main and sub id pair and keeps that
 * pair. On a toggle click it passes its grid index and ids to the _m_dClickItemDelegate that the
 * owning grid sets.
 */
using UnityEngine;
using GarvaFen;


namespace SLGGame
{
    // NUIWnd Gen
    public partial class GUIWndChatEmojiItem : _ATALUGUIBasicGridItemWnd<GUIMonoChatEmojiItem>
    {
        public GUIWndChatEmojiItem(GUIMonoChatEmojiItem _wnd) : base(_wnd) { }
        
        
        // FUNCTIONS
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            // The click is bound to the toggle's GameObject, and RefreshSelect calls the same
            // handler directly.
            ALUGUICommon.combineBtnClick(wnd.tgSelect.gameObject, OnClickBtnSelect);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
  
        }

        protected override void _onReset()
        {
            if(null != _m_wIcon)
            {
                // Reset only releases the texture and keeps the sprite wrapper for reuse;
                // _onDiscard destroys it and drops the delegate.
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if(null != _m_wIcon)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;

            _m_dClickItemDelegate = null;
        }

        private void OnClickBtnSelect(GameObject _go)
        {
            if(null != _m_dClickItemDelegate)
            {
                _m_dClickItemDelegate(itemIdx, _m_wMainID, _m_wSubID);
            }
        }

        public void SetIcon(int _mainID, int _subID)
        {
            if (null != _m_wIcon)
            {
                // The ids are stored only when an icon wrapper exists, so a cell without imgIcon
                // reports its older ids on click.
                _m_wIcon.setTexture(_mainID, _subID);

                _m_wMainID = _mainID;
                _m_wSubID = _subID;
            }
        }

        public void RefreshSelect(bool _isOn = true)
        {
            if(null != wnd.tgSelect)
            {
                wnd.tgSelect.isOn = _isOn;
                if (_isOn)
                {
                    // Turning the toggle on also fires the click handler, so a selection made in
                    // code reaches the grid the same way a tap does.
                    OnClickBtnSelect(wnd.tgSelect.gameObject);
                }
            }
        }


    }
}
