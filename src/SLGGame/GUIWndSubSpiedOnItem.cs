using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// One resource line of a report: its icon and amount, the amount rounded to units when it was
    /// only scouted.
    /// </summary>
    public class GUIWndSubSpiedOnItem : _ATALBasicUISubWnd<GUIMonoSubSpiedOnItem>
    {
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSubSpiedOnItem(GUIMonoSubSpiedOnItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            _m_wIcon.discard();
        }

        public void RefreshItem(ItemInfo _info, bool _isSpy)
        {
            _m_wIcon.setTexture(_info.itemRef.Icon(0).Value.MainId, _info.itemRef.Icon(0).Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtNum, _isSpy ? StringUtil.UintConversion(_info.count) : _info.count.ToString());
        }
    }
}
