/*
 * Shows one cost resource. Init turns the resource number into an item id through the item
 * manager, loads that item's row, sets the icon from the row's first icon entry when one exists,
 * and writes the amount. The sprite wrapper exists only if the mono and image were there at init,
 * and it is released on discard. SetVisible turns the whole mono on or off.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>One resource of a troop's cost: icon and amount per unit.</summary>
    public class GUIWndSoliderCostRes : _ATALBasicUISubWnd<GUIMonoSoliderCostRes>
    {
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSoliderCostRes(GUIMonoSoliderCostRes _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd && null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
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
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
            }
        }

        public void SetVisible(bool _visible)
        {
            ALUGUICommon.setGameObjEnable(wnd, _visible);
        }

        /// <summary>Resource (item) _id, _num of it.</summary>
        public void Init(int _id, int _num)
        {
            // _id is cast to EnumItemType, so it must be a value of that enum.
            SLGGame.RefData.Item item = SLGGame.RefData.ItemTable.ItemsByKey(Singleton<ItemMgr>.instance.GetItemID((SLGGame.RefData.EnumItemType)_id));
            // If the row is missing or has no icons, the previous texture stays.
            if (null != _m_wIcon && item.ByteBuffer != null && item.IconLength > 0)
            {
                _m_wIcon.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
            }
            ALUGUICommon.setLabelTxt(wnd.txtNum, _num);
        }
    }
}
