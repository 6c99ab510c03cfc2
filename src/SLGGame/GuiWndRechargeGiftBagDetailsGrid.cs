/*
 * Lays out the reward cells of the gift-bag detail window. InitData takes the caller's paired id
 * and count lists by reference and sets the cell count. When the base grid refreshes a cell, it is
 * filled from the same index of both lists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GuiWndRechargeGiftBagDetailsGrid : GarvaFen._AALUGUIBasicGridSubWnd<GuiMonoRechargeGiftBagDetailsGridItem,
        GuiMonoRechargeGiftBagDetailsGrid, GuiWndRechargeGiftBagDetailsGridItem>
    {
        public GuiWndRechargeGiftBagDetailsGrid(GuiMonoRechargeGiftBagDetailsGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndRechargeGiftBagDetailsGridItem _createItemWnd(GuiMonoRechargeGiftBagDetailsGridItem _itemMono)
        {
            return new GuiWndRechargeGiftBagDetailsGridItem(_itemMono);
        }
        protected override void _onDiscard()
        {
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
        }

        protected override void _refreshItemwnd(GuiWndRechargeGiftBagDetailsGridItem _itemWnd, int _itemIdx)
        {
            // Indexes at or past the id list's count are skipped. The count list must be at least
            // as long as the id list.
            if (this.rewardIdList.Count <= _itemIdx)
            {
                return;
            }

            _itemWnd.setItem(this.rewardIdList[_itemIdx], this.rewardNumList[_itemIdx]);
        }

        public void InitData(List<int> _rewardIdList, List<int> _rewardNumList)
        {
            // The lists are kept by reference, not copied, so later changes to the caller's lists
            // show up on the next refresh.
            this.rewardIdList = _rewardIdList;
            this.rewardNumList = _rewardNumList;
            this.setInitItemCount(this.rewardIdList.Count);
        }
    }
}
