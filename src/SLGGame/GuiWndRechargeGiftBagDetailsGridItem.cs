/*
 * Fills one reward cell of the gift-bag detail grid. Once the view is ready, it wraps the cell's
 * item widget in a GUIWndBackpackItem whose click opens the item tooltip. setItem writes the item
 * data plus the name and count labels for a given item id and count.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public partial class GuiWndRechargeGiftBagDetailsGridItem : _ATALUGUIBasicGridItemWnd<GuiMonoRechargeGiftBagDetailsGridItem>
    {
        public GuiWndRechargeGiftBagDetailsGridItem(GuiMonoRechargeGiftBagDetailsGridItem _wnd) : base(_wnd)
        {
        }

        #region resource item       //of the view

        protected override void _onDiscard()
        {
            // Discard releases the wrapped item widget and clears the reference, so a second
            // discard does nothing.
            if (null != this.item)
            {
                this.item.discard();
                this.item = null;
            }
        }

        protected override void _onHideWnd()
        {


        }

        protected override void _onReset()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            // The item wrapper is created only here, so setItem depends on view init having
            // finished.
            this.item = new GUIWndBackpackItem(this.wnd.item);
            this.item._m_dClickItemDelegate = this.OnClickRewardItem;
        }
        #endregion

        public void setItem(int _itemId, int _num)
        {
            if (null == this.wnd)
            {
                return;
            }
            // setItem returns early without a view. The item table lookup by id supplies the name
            // key used below.
            SLGGame.RefData.Item itemDoc = SLGGame.RefData.ItemTable.ItemsByKey(_itemId);
            this.itemId = _itemId;
            this.item.SetItemData(new ItemInfo(_itemId, _num));
            //消耗性道具表中现在只有金币额外赠送道具，其他增加道具暂时不是道具，为了使显示正确这样写
            if (itemDoc.Id == 1)
            {
                // For item id 1 the two labels swap roles: the name label shows the count and the
                // number label shows the Extra_Gift text. Other items show their localized name
                // and their count.
                ALUGUICommon.setLabelTxt(this.wnd.item.name, _num);
                ALUGUICommon.setLabelTxt(this.wnd.item.number, SLGLanguageSqlite.instance.getLanguage("Extra_Gift"));//额外赠送
            }
            else
            {
                ALUGUICommon.setLabelTxt(this.wnd.item.name, SLGLanguageSqlite.instance.getLanguage(itemDoc.NameKey));
                ALUGUICommon.setLabelTxt(this.wnd.item.number, _num);
            }
        }

        private void OnClickRewardItem(GUIWndBackpackItem _item)
        {
            ItemToolTips.instance.ShowItemDetail(_item);
        }
    }
}
