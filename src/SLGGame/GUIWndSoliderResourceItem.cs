/*
 * Shows one resource a recruit needs, as an icon and an amount. The amount turns red when the
 * player's total of that item is below it. The icon wrapper is made once after load, and only if
 * the icon image exists; discard releases it. InitWnd can be called again to refill the row.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>One resource of a recruit order: icon, amount needed, red when the player lacks it.</summary>
    public class GUIWndSoliderResourceItem : _ATALBasicUISubWnd<GUIMonoSoliderResourceItem>
    {
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSoliderResourceItem(GUIMonoSoliderResourceItem _wnd) : base(_wnd)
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

        public void InitWnd(int _id, int _need)
        {
            // _id is cast to the item type, mapped to an item ID by ItemMgr and looked up in
            // ItemTable. The icon is set only when that record has a buffer and at least one icon
            // entry.
            SLGGame.RefData.Item item = SLGGame.RefData.ItemTable.ItemsByKey(Singleton<ItemMgr>.instance.GetItemID((SLGGame.RefData.EnumItemType)_id));
            if (null != _m_wIcon && item.ByteBuffer != null && item.IconLength > 0)
            {
                _m_wIcon.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
            }
            // The test is inclusive: holding 500 against a need of 500 stays white, while 499
            // turns red.
            bool enough = Singleton<CurrencyMgr>.instance.GetItemAllValue((SLGGame.RefData.EnumItemType)_id) >= _need;
            ALUGUICommon.setLabelTxt(wnd.txtNum, _need);
            if (null != wnd.txtNum)
            {
                wnd.txtNum.color = enough ? UnityEngine.Color.white : UnityEngine.Color.red;
            }
        }
    }
}
