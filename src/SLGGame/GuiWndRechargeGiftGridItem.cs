/*
 * Drives one cell of a recharge shop grid that shows either a single gift bag or a pair of diamond
 * bags. The cell switches between the two by toggling giftBagGo and diamondBagGo. _onWndInitDone
 * wraps the cell's widgets in backpack-item and sprite helpers and wires the buttons. It must run
 * before setGiftBagInfo or setDiamondBagInfo, because those fill the same wrappers from the gift
 * table and the SDK goods config, falling back to table data when no goods info is found. The set
 * methods store giftId1 and giftId2, which the buy buttons later pass to the pay manager. While
 * the cell is shown, a per-second timer message runs updateTime, which uses isUpdateTime,
 * isRealTime and giftId1 as left by the last setGiftBagInfo call.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GuiWndRechargeGiftGridItem : _ATALUGUIBasicGridItemWnd< GuiMonoRechargeGiftGridItem >
    {
        /// <summary>
        /// The reward list starts empty and is filled slot by slot in _onWndInitDone, so it has no
        /// entries until the cell's widgets are ready.
        /// </summary>
        public GuiWndRechargeGiftGridItem(GuiMonoRechargeGiftGridItem _wnd)
            : base(_wnd)
        {
            rewardItems = new List<GUIWndBackpackItem>();
        }

        /// <summary>
        /// Releases every helper built in _onWndInitDone. The reward list may hold nulls for empty
        /// slots, so each entry is checked before discard. The single fields are set to null
        /// afterwards so a repeated discard skips them.
        /// </summary>
        protected override void _onDiscard()
        {
            for (int i = rewardItems.Count - 1; i >= 0; --i)
            {
                if (null != rewardItems[i])
                {
                    rewardItems[i].discard();
                }
            }
            rewardItems.Clear();

            if(null != diamondItem1)
            {
                diamondItem1.discard();
                diamondItem1 = null;
            }
            if (null != diamondItem2)
            {
                diamondItem2.discard();
                diamondItem2 = null;
            }
            if(null != bgImg)
            {
                bgImg.discard();
                bgImg = null;
            }
            if (null != saleBgImg)
            {
                saleBgImg.discard();
                saleBgImg = null;
            }
            if (null != rightDiscountIcon)
            {
                rightDiscountIcon.discard();
                rightDiscountIcon = null;
            }
            if (null != leftDiscountIcon)
            {
                leftDiscountIcon.discard();
                leftDiscountIcon = null;
            }
        }

        /// <summary>
        /// Stops the per-second ticks and clears isUpdateTime. After the cell is shown again,
        /// updateTime does nothing until setGiftBagInfo sets the flag once more.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg( SlgMsgType.TimerInSecond , new MsgCallBack(updateTime) );

            isUpdateTime = false;
        }
        
        /// <summary>
        /// Frees only the textures and keeps the sprite wrappers, so the next setGiftBagInfo can
        /// call setTexture on the same objects.
        /// </summary>
        protected override void _onReset()
        {
            if(null != bgImg)
            {
                bgImg.discardTexture();
            }
            if (null != saleBgImg)
            {
                saleBgImg.discardTexture();
            }
            if (null != rightDiscountIcon)
            {
                rightDiscountIcon.discardTexture();
            }
            if (null != leftDiscountIcon)
            {
                leftDiscountIcon.discardTexture();
            }
        }

        /// <summary>
        /// Each TimerInSecond message calls updateTime once. _onHideWnd removes this registration.
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg( SlgMsgType.TimerInSecond , new MsgCallBack(updateTime) );
        }

        /// <summary>
        /// Returns early when the mono behind the cell is absent, which leaves every helper field
        /// unset.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if( null == wnd )
            {
                return;
            }

            for( int i=0; i<wnd.rewardItems.Length; i++)
            {
                if (wnd.rewardItems[i] != null)
                {
                    rewardItems.Add(new GUIWndBackpackItem(wnd.rewardItems[i]));
                    // rewardItems gets one entry per slot, null for empty slots, so this index
                    // equals i; the same index i is used for rewardItems and wnd.rewardItems when
                    // the grid is filled later.
                    rewardItems[i]._m_dClickItemDelegate = this.OnClickRewardItem;
                }
                else
                {
                    // A null placeholder keeps each list index aligned with its widget slot even
                    // when that slot has no widget.
                    rewardItems.Add(null);
                }
            }
            // Both diamond-bag reward slots open the same item tooltip as the gift rewards.
            diamondItem1 = new GUIWndBackpackItem(wnd.bag1RewardItem);
            diamondItem2 = new GUIWndBackpackItem(wnd.bag2RewardItem);
            diamondItem1._m_dClickItemDelegate = this.OnClickRewardItem;
            diamondItem2._m_dClickItemDelegate = this.OnClickRewardItem;

            bgImg = new WCGGuiWndSprite(wnd.bgImg);
            saleBgImg = new WCGGuiWndSprite(wnd.saleImg);
            rightDiscountIcon = new WCGGuiWndSprite(wnd.rightDiscountImg);
            leftDiscountIcon = new WCGGuiWndSprite(wnd.leftDiscountImg);

            // Both buyBtn and bag1BuyBtn buy giftId1; only bag2BuyBtn uses giftId2.
            ALUGUICommon.combineBtnClick(wnd.buyBtn, onClickBuyBtn);
            ALUGUICommon.combineBtnClick(wnd.detailsBtn, onClickDetailsBtn);
            ALUGUICommon.combineBtnClick(wnd.bag1BuyBtn, onClickBag1BuyBtn);
            ALUGUICommon.combineBtnClick(wnd.bag2BuyBtn, onClickBag2BuyBtn);
        }

        /// <summary>
        /// Buys the gift whose id setGiftBagInfo or setDiamondBagInfo stored in giftId1. The price
        /// and SDK goods id come from the goods config, while the diamond count, id and localized
        /// name come from the gift table. If no goods info exists for the id, the purchase is
        /// skipped and an error is logged.
        /// </summary>
        void onClickBuyBtn(GameObject _go)
        {
            GiftDoc giftDoc = GiftDocTable.GiftDocsByKey(giftId1);
            WCGPHPGameGoodsInfoConfig goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId1);
            if (goodsInfo != null)
            {
                WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(goodsInfo.recharge_price , giftDoc.DiamondNum.ToString(), giftDoc.Id.ToString(), SLGLanguageSqlite.instance.getLanguage(giftDoc.Name), goodsInfo.sdkGoodsId, "", BuyGiftCallBack);
            }
            else
            {
                Debug.LogError("找不到SDK商品信息");
            }
        }
        /// <summary>
        /// Opens the details window with the server gift info kept by the last setGiftBagInfo call.
        /// </summary>
        void onClickDetailsBtn(GameObject _go)
        {
            SLGBasicUIWnd<GuiWndRechargeGiftBagDetails, GuiMonoRechargeGiftBagDetails>.instance.OpenWnd(gift);
        }
        /// <summary>
        /// Same purchase path as onClickBuyBtn, using giftId1, which setDiamondBagInfo sets from
        /// the first diamond bag.
        /// </summary>
        void onClickBag1BuyBtn(GameObject _go)
        {
            GiftDoc giftDoc = GiftDocTable.GiftDocsByKey(giftId1);
            WCGPHPGameGoodsInfoConfig goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId1);
            if (goodsInfo != null)
            {
                WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(goodsInfo.recharge_price, giftDoc.DiamondNum.ToString(), giftDoc.Id.ToString(), SLGLanguageSqlite.instance.getLanguage(giftDoc.Name), goodsInfo.sdkGoodsId, "", BuyGiftCallBack);
            }
            else
            {
                Debug.LogError("找不到SDK商品信息");
            }
        }
        /// <summary>
        /// Buys the second diamond bag. giftId2 is only assigned when setDiamondBagInfo received at
        /// least two bags.
        /// </summary>
        void onClickBag2BuyBtn(GameObject _go)
        {
            GiftDoc giftDoc = GiftDocTable.GiftDocsByKey(giftId2);
            WCGPHPGameGoodsInfoConfig goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId2);
            if(goodsInfo != null)
            {
                WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(goodsInfo.recharge_price, giftDoc.DiamondNum.ToString(), giftDoc.Id.ToString(), SLGLanguageSqlite.instance.getLanguage(giftDoc.Name), goodsInfo.sdkGoodsId, "", BuyGiftCallBack);
            }
            else
            {
                Debug.LogError("找不到SDK商品信息");
            }
        }

        void BuyGiftCallBack(bool _value)
        {
            if (_value)
            {
            }
        }
       
        /// <summary>
        /// Every reward and diamond-bag item slot routes its click here to show that item's
        /// tooltip.
        /// </summary>
        void OnClickRewardItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }
        /// <summary>
        /// Runs once a second while the cell is shown. It only redraws the countdown when the last
        /// setGiftBagInfo call enabled it.
        /// </summary>
        void updateTime(System.Object _objs)
        {
            if (!isUpdateTime)
            {
                return;
            }
            // With time data for giftId1, the label shows the seconds between the stored gift time
            // and the client clock.
            if (isRealTime)
            {
                remainTime = (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<RechargeGiftMgr>.instance.GetRechargeGiftTimeData(giftId1), TimeUtil.GetCurrentTimeByClient());

                // A negative delta is clamped to 0, so an elapsed timer shows zero and no negative
                // count.
                if (remainTime < 0)
                {
                    remainTime = 0;
                }
                ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(remainTime,false));
            }
            else
            {
                // Without time data, the label counts down to the next full hour of the local
                // clock. At 14:37:12 it shows 59-37 and 59-12, which gives "00:22:47".
                ALUGUICommon.setLabelTxt(wnd.timeTxt, string.Format("00:{0}:{1}", (59 - System.DateTime.Now.Minute).ToString("d2"), (59 - System.DateTime.Now.Second).ToString("d2")));
            }
        }

        /// <summary>
        /// Fills the cell in single gift-bag mode from the server gift info and the matching gift
        /// table row. The _index argument is not read. Returns without change when the mono is
        /// absent.
        /// </summary>
        public void setGiftBagInfo(GC2GS_GiftInfo _gift, int _index)
        {
            if (null == wnd)
            {
                return;
            }
            gift = _gift;
            GiftDoc giftDoc = GiftDocTable.GiftDocsByKey(_gift.getGiftId());
            // giftId1 is what the buy button, the timer lookup and the goods config lookup all key
            // on.
            giftId1 = giftDoc.Id;
            ALUGUICommon.setGameObjEnable(wnd.giftBagGo, true);
            ALUGUICommon.setGameObjEnable(wnd.diamondBagGo, false);

            ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.getLanguage(giftDoc.Name));
            ALUGUICommon.setLabelTxt(wnd.saleTxt, SLGLanguageSqlite.instance.getLanguage(giftDoc.LabelTips));
            // The discount fraction is turned into a rounded percent. 0.25 gives 25.5, cast to 25,
            // so the label reads "-25%", and 0.199 gives 20.4, which becomes "-20%".
            if( giftDoc.Discount > 0f )
            {
                ALUGUICommon.setLabelTxt(wnd.discountTxt, "-" + (int)(giftDoc.Discount * 100f + 0.5f) + "%");
                ALUGUICommon.setGameObjEnable(wnd.discountGo, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.discountGo, false);
            }

            // A promotion label whose MainId is 0 hides the sale image; any other MainId loads it
            // as a texture.
            if (0 == giftDoc.PromotionLabel(0).Value.MainId)
            {
                ALUGUICommon.setGameObjEnable(wnd.saleImg, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.saleImg, true);
                saleBgImg.setTexture(giftDoc.PromotionLabel(0).Value.MainId, giftDoc.PromotionLabel(0).Value.SubId);
            }

            // The SDK goods config, when present, supplies the shown price and gem count;
            // otherwise the price label shows an error text with the id, and the diamond count
            // comes from the table.
            WCGPHPGameGoodsInfoConfig goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId1);
            if (goodsInfo != null)
            {
                ALUGUICommon.setLabelTxt(wnd.priceTxt, goodsInfo.getShowPrice());
                ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, goodsInfo.gem_count);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.priceTxt, "获取不到 sdkGoodsInfo :" + giftId1);
                ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, giftDoc.DiamondNum);
            }
            ALUGUICommon.setLabelTxt(wnd.tipsTxt, SLGLanguageSqlite.instance.getLanguage(giftDoc.Des));
            // Month gifts get the GiftbagExplain2 tag text and every other type gets
            // GiftbagExplain1.
            if (giftDoc.Type == EnumGiftType.Month)
            {
                ALUGUICommon.setLabelTxt(wnd.tagTxt, SLGLanguageSqlite.instance.getLanguage("GiftbagExplain2"));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.tagTxt, SLGLanguageSqlite.instance.getLanguage("GiftbagExplain1"));
            }

            // Month and FirstPay gifts hide the timer and disable ticking. All other types show
            // it, and isRealTime decides whether updateTime reads stored time data or the hour
            // countdown.
            if (giftDoc.Type == EnumGiftType.Month || giftDoc.Type == EnumGiftType.FirstPay)           //月卡 不用显示时间
            {
                ALUGUICommon.setGameObjEnable(wnd.timeTxt, false);
                isUpdateTime = false;
            }
            else
            {
                isUpdateTime = true;
                ALUGUICommon.setGameObjEnable(wnd.timeTxt, true);
                isRealTime = Singleton<RechargeGiftMgr>.instance.IsHaveGiftTimeData(giftId1);
                if (isRealTime)
                {
                    // Same computation as updateTime, run here so the label is correct before the
                    // first tick arrives.
                    remainTime = (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<RechargeGiftMgr>.instance.GetRechargeGiftTimeData(giftId1), TimeUtil.GetCurrentTimeByClient());

                    if (remainTime < 0)
                    {
                        remainTime = 0;
                    }
                    ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(remainTime,false));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.timeTxt, string.Format("00:{0}:{1}", (59 - System.DateTime.Now.Minute).ToString("d2"), (59 - System.DateTime.Now.Second).ToString("d2")));
                }
            }
            bgImg.setTexture(giftDoc.Background(0).Value.MainId, giftDoc.Background(0).Value.SubId);

            // With goods info, reward slots follow the goods reward list; without it, they follow
            // the table's item list. In both cases slots past the list length are hidden.
            if (goodsInfo != null)
            {
                for (int i = 0; i < wnd.rewardItems.Length; i++)
                {
                    if (goodsInfo.reward_list != null && i < goodsInfo.reward_list.Count)
                    {
                        ALUGUICommon.setGameObjEnable(wnd.rewardItems[i], true);
                        Item item = ItemTable.ItemsByKey((int)goodsInfo.reward_list[i].uniform_id);
                        rewardItems[i].SetItemData(new ItemInfo(item.Id), true, true);
                        // For item id 1 the two labels swap roles: the name label shows the amount
                        // and the number label shows the localized Extra_Gift text.
                        if (item.Id == 1)
                        {
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].name, goodsInfo.reward_list[i].num);
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].number , SLGLanguageSqlite.instance.getLanguage("Extra_Gift"));
                        }
                        else
                        {
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].name, SLGLanguageSqlite.instance.getLanguage (item.NameKey));
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].number , goodsInfo.reward_list[i].num);
                        }
                    }
                    else
                    {
                        ALUGUICommon.setGameObjEnable(wnd.rewardItems[i], false);
                    }
                }
            }
            else
            {
                // Fallback path: reward ids and amounts come from the gift table row. Each filled
                // slot is also shown through showWnd.
                for (int i = 0; i < wnd.rewardItems.Length; i++)
                {
                    if (i < giftDoc.ItemLength)
                    {
                        ALUGUICommon.setGameObjEnable(wnd.rewardItems[i], true);
                        Item item = ItemTable.ItemsByKey(giftDoc.Item(i).Value.ItemId);
                        rewardItems[i].SetItemData(new ItemInfo(item.Id), true, true);
                        rewardItems[i].showWnd();
                        if (item.Id == 1)
                        {
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].name, giftDoc.Item(i).Value.ItemNum);
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].number , SLGLanguageSqlite.instance.getLanguage("Extra_Gift"));
                        }
                        else
                        {
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].name, SLGLanguageSqlite.instance.getLanguage(item.NameKey));
                            ALUGUICommon.setLabelTxt(wnd.rewardItems[i].number , giftDoc.Item(i).Value.ItemNum);
                        }
                    }
                    else
                    {
                        ALUGUICommon.setGameObjEnable(wnd.rewardItems[i], false);
                    }
                }
            }

            // IsRight chooses the layout. Info and tips panels move under the right anchors and
            // the discount badge uses the left image, or the other way round. The badge on the
            // panel side is always hidden.
            if (giftDoc.IsRight)
            {
                wnd.infoGo.transform.SetParent(wnd.rightInfoGo.transform);
                wnd.tipsGo.transform.SetParent(wnd.rightTipsGo.transform);
                ALUGUICommon.setGameObjEnable(wnd.rightDiscountImg, false);
                if (0 == giftDoc.DiscountLabel(0).Value.MainId)
                {
                    ALUGUICommon.setGameObjEnable(wnd.leftDiscountImg, false);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.leftDiscountImg, true);
                    this.leftDiscountIcon.setTexture(giftDoc.DiscountLabel(0).Value.MainId, giftDoc.DiscountLabel(0).Value.SubId);
                }
            }
            else
            {
                wnd.infoGo.transform.SetParent(wnd.leftInfoGo.transform);
                wnd.tipsGo.transform.SetParent(wnd.leftTipsGo.transform);
                ALUGUICommon.setGameObjEnable(wnd.leftDiscountImg, false);
                if (0 == giftDoc.DiscountLabel(0).Value.MainId)
                {
                    ALUGUICommon.setGameObjEnable(wnd.rightDiscountImg, false);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.rightDiscountImg, true);
                    this.rightDiscountIcon.setTexture(giftDoc.DiscountLabel(0).Value.MainId, giftDoc.DiscountLabel(0).Value.SubId);
                }
            }
            // SetParent keeps the world position by default, so the local position is reset to
            // place each panel exactly on its new anchor.
            wnd.infoGo.transform.localPosition = Vector3.zero;
            wnd.tipsGo.transform.localPosition = Vector3.zero;            
        }
        /// <summary>
        /// Fills the cell in diamond-bag mode and disables the countdown. The first list entry
        /// always fills bag 1, a second entry, if present, fills bag 2, and later entries are not
        /// read.
        /// </summary>
        public void setDiamondBagInfo(List<GC2GS_GiftInfo> _diamondBags)
        {
            if (null == wnd)
            {
                return;
            }

            isUpdateTime = false;
            ALUGUICommon.setGameObjEnable(wnd.giftBagGo, false);
            ALUGUICommon.setGameObjEnable(wnd.diamondBagGo, true);

            GiftDoc giftDoc = GiftDocTable.GiftDocsByKey(_diamondBags[0].getGiftId());
            giftId1 = giftDoc.Id;
            WCGPHPGameGoodsInfoConfig goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId1);
            if (goodsInfo != null)
            {
                ALUGUICommon.setLabelTxt(wnd.bag1NameTxt, SLGLanguageSqlite.instance.getLanguage(goodsInfo.goods_name));
                ALUGUICommon.setLabelTxt(wnd.bag1PriceTxt, goodsInfo.getShowPrice());
                ALUGUICommon.setLabelTxt(wnd.bag1DiamondNumTxt, goodsInfo.gem_count);
                // Only the first guild reward entry is shown, with its amount, in the bag's single
                // item slot.
                if(goodsInfo.guildReward_list != null && goodsInfo.guildReward_list.Count > 0)
                {
                    diamondItem1.SetItemData(new ItemInfo((int)goodsInfo.guildReward_list[0].uniform_id, goodsInfo.guildReward_list[0].num), true, true);
                }
            }
            else
            {
                // Without goods info, name, diamond count and guild reward come from the table
                // row, and the price label shows an error text.
                ALUGUICommon.setLabelTxt(wnd.bag1NameTxt, SLGLanguageSqlite.instance.getLanguage(giftDoc.Name));
                ALUGUICommon.setLabelTxt(wnd.bag1PriceTxt, "获取不到 sdkGoodsInfo");
                ALUGUICommon.setLabelTxt(wnd.bag1DiamondNumTxt, giftDoc.DiamondNum);
                Item item = ItemTable.ItemsByKey(giftDoc.GuildReward(0).Value.ItemId);
                diamondItem1.SetItemData(new ItemInfo(item.Id, giftDoc.GuildReward(0).Value.ItemNum), true, true);
            }

            // With a single bag, giftId2 and the bag 2 labels keep whatever values they held
            // before.
            if (_diamondBags.Count >= 2)
            {
                GiftDoc giftDoc2 = GiftDocTable.GiftDocsByKey(_diamondBags[1].getGiftId());
                giftId2 = giftDoc2.Id;
                WCGPHPGameGoodsInfoConfig goodsInfo2 = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId2);
                if (goodsInfo2 != null)
                {
                    ALUGUICommon.setLabelTxt(wnd.bag2PriceTxt, goodsInfo2.getShowPrice());
                    ALUGUICommon.setLabelTxt(wnd.bag2NameTxt, SLGLanguageSqlite.instance.getLanguage(goodsInfo2.goods_name));
                    ALUGUICommon.setLabelTxt(wnd.bag2DiamondNumTxt, goodsInfo2.gem_count);
                    if (goodsInfo2.guildReward_list != null && goodsInfo2.guildReward_list.Count > 0)
                    {
                        diamondItem2.SetItemData(new ItemInfo((int)goodsInfo2.guildReward_list[0].uniform_id, goodsInfo2.guildReward_list[0].num), true, true);
                    }
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.bag2PriceTxt, "获取不到 sdkGoodsInfo");
                    ALUGUICommon.setLabelTxt(wnd.bag2NameTxt, SLGLanguageSqlite.instance.getLanguage(giftDoc2.Name));
                    ALUGUICommon.setLabelTxt(wnd.bag2DiamondNumTxt, giftDoc2.DiamondNum);
                    Item item = ItemTable.ItemsByKey(giftDoc2.GuildReward(0).Value.ItemId);
                    diamondItem2.SetItemData(new ItemInfo(item.Id, giftDoc2.GuildReward(0).Value.ItemNum), true, true);
                }
            }
        }
    }
}
