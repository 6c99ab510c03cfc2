/*
 * Builds the rows of the recharge gift list. InitData keeps only gifts that have a table entry. It
 * gives each non-Pay gift its own row, packs Pay gifts into rows of up to two, and places all
 * single rows first. Each refresh maps a row index onto one of the two lists. Both InitData and
 * refreshes of later rows clear RechargeGiftMgr's isShowClickGo flag and ask the
 * GuiWndRechargeGift window to refresh its ClickGo state.
 */
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GuiWndRechargeGiftGrid : _AALUGUIBasicGridSubWnd<GuiMonoRechargeGiftGridItem, GuiMonoRechargeGiftGrid, GuiWndRechargeGiftGridItem>
    {
        public GuiWndRechargeGiftGrid(GuiMonoRechargeGiftGrid _containerMono) : base(_containerMono)
        {
            this.gifts = new List<GC2GS_GiftInfo>();
            this.diamondGifts = new List<List<GC2GS_GiftInfo>>();
        }

        protected override GuiWndRechargeGiftGridItem _createItemWnd(GuiMonoRechargeGiftGridItem _itemMono)
        {
            return new GuiWndRechargeGiftGridItem(_itemMono);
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


        protected override void _refreshItemwnd(GuiWndRechargeGiftGridItem _itemWnd, int _itemIdx)
        {
            // Row indexes cover gifts first and then diamondGifts, so index gifts.Count maps to
            // diamondGifts[0].
            if (this.gifts.Count + this.diamondGifts.Count <= _itemIdx)
            {
                return;
            }
            if (_itemIdx >= this.gifts.Count)
            {
                _itemWnd.setDiamondBagInfo(this.diamondGifts[_itemIdx - this.gifts.Count]);
            }
            else
            {
                // Single gifts also receive their row index.
                _itemWnd.setGiftBagInfo(this.gifts[_itemIdx], _itemIdx);
            }

            // Once a row at index 3 or beyond is refreshed, meaning a fourth row, the flag is
            // cleared and the main gift window is told to refresh.
            if (_itemIdx >= 3)
            {
                RechargeGiftMgr.instance.isShowClickGo = false;
                SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.RefreshClickGo();
            }
        }


        public void InitData(List<GC2GS_GiftInfo> _gifts)
        {
            this.gifts.Clear();
            this.diamondGifts.Clear();
            for (int i = 0; i < _gifts.Count; i++)
            {
                // Gifts whose id is missing from GiftDocTable are dropped and take no row.
                if (RefData.GiftDocTable.ContainsKey(_gifts[i].getGiftId()))
                {
                    GiftDoc giftDoc = RefData.GiftDocTable.GiftDocsByKey(_gifts[i].getGiftId());
                    if (giftDoc.Type == EnumGiftType.Pay)//钻石
                    {
                        // Pay gifts are packed in input order, two per row, so P1, P2 and P3 give
                        // [[P1,P2],[P3]]. A new row opens only when the last row already holds
                        // two.
                        if (this.diamondGifts.Count > 0)
                        {
                            if (this.diamondGifts[this.diamondGifts.Count - 1].Count >= 2)
                            {
                                List<GC2GS_GiftInfo> tempGifts = new List<GC2GS_GiftInfo>();
                                tempGifts.Add(_gifts[i]);
                                this.diamondGifts.Add(tempGifts);
                            }
                            else
                            {
                                this.diamondGifts[this.diamondGifts.Count - 1].Add(_gifts[i]);
                            }
                        }
                        else
                        {
                            List<GC2GS_GiftInfo> tempGifts = new List<GC2GS_GiftInfo>();
                            tempGifts.Add(_gifts[i]);
                            this.diamondGifts.Add(tempGifts);
                        }
                    }
                    else
                    {
                        this.gifts.Add(_gifts[i]);
                    }
                }
            }
            // For example, one non-Pay gift plus three Pay gifts give 1 + 2 = 3 rows.
            this.setInitItemCount(this.gifts.Count + this.diamondGifts.Count);

            // With three rows or fewer, no fourth row exists to trigger the clear in
            // _refreshItemwnd, so it is done here.
            if (this.gifts.Count + this.diamondGifts.Count <= 3)
            {
                RechargeGiftMgr.instance.isShowClickGo = false;
                SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.RefreshClickGo();
            }
        }
    }
}
