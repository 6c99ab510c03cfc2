using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// One cost line of the recruit panel: the item's icon and the amount each troop costs, red when the player has less.
    /// </summary>
    public class GUIWndSoliderCostRes : _ATALBasicUISubWnd<GUIMonoSoliderCostRes>
    {
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSoliderCostRes(GUIMonoSoliderCostRes _wnd)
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

        public void SetVisible(bool _visible)
        {
            if (_visible)
            {
                showWnd();
            }
            else
            {
                hideWnd();
            }
        }

        public void Init(int _itemId, int _num)
        {
            Item item = ItemTable.ItemsByKey(_itemId);
            _m_wIcon.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtNum, Singleton<ItemMgr>.instance.GetStringNeedItemCount(_itemId, _num));
        }
    }
}
