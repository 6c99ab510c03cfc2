/*
 * Shows the detail panel for one recharge gift bag. OpenWnd stores the gift and shows the window,
 * and the show hook subscribes updateTime to the per-second timer and runs InitData. InitData
 * fills the price, diamond count, name, description and a countdown. It prefers the SDK goods
 * record and falls back to the gift table, then loads paired reward id and count lists into the
 * reward grid. The countdown either tracks a stored gift end time or counts down to the top of the
 * current hour, and hiding the window unsubscribes the timer. The buy button starts an SDK
 * payment, and a successful callback hides the window.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
namespace SLGGame
{
    public partial class GuiWndRechargeGiftBagDetails : SLGBasicUIWnd<GuiWndRechargeGiftBagDetails, GuiMonoRechargeGiftBagDetails>
    {

        public GuiWndRechargeGiftBagDetails() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            // Both lists are allocated once and cleared on each InitData. The reward grid keeps
            // references to these same instances, so replacing them with new lists here would
            // leave the grid reading the old ones.
            this.rewardIdList = new List<int>();
            this.rewardNumList = new List<int>();
        }
        #region resource item       //of the view

        /// <summary>
        /// The view prefab path and object name come from the mono class's static fields, and
        /// loading goes through SLGGameResModule.
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {

                return GuiMonoRechargeGiftBagDetails.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GuiMonoRechargeGiftBagDetails.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onDiscard()
        {
            // Discard releases the reward grid and drops the reference, so a later hide or reset
            // skips it through their null checks.
            if (null != this.rewardGird)
            {
                this.rewardGird.discard();
            }

            this.rewardGird = null;
        }

        protected override void _onHideWnd()
        {
            // Clearing the flag first makes any tick that still arrives return early. The
            // unregister mirrors the registration in _onShowWnd, so a hidden window stops
            // receiving ticks.
            this.isUpdateTime = false;
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, updateTime);
            if (null != this.rewardGird)
            {
                this.rewardGird.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (null != this.rewardGird)
            {
                this.rewardGird.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            // Registration happens on every show and is undone on every hide. InitData runs only
            // when OpenWnd has already supplied a gift.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, updateTime);
            if (this.gift != null)
            {
                this.InitData();
            }
        }


        //
        // 内部的 引用了 wnd 的功能的内容，一定要在这里执行
        //

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            // The grid and button bindings need wnd, so they are created here and skipped entirely
            // when the view is null.
            this.rewardGird = new GuiWndRechargeGiftBagDetailsGrid(this.wnd.grid);

            // 按钮点击事件
            ALUGUICommon.combineBtnClick(this.wnd.closeBtn, OnClickCloseBtn);
            ALUGUICommon.combineBtnClick(this.wnd.buyBtn, OnClickBuyBtn);
        }
        #endregion

        private void OnClickCloseBtn(GameObject _go)
        {
            this.OnReturn();
        }


        private void OnClickBuyBtn(GameObject _go)
        {
            ///发送礼包购买请求 购买支付回调 支付确认
            RefData.GiftDoc giftdoc = RefData.GiftDocTable.GiftDocsByKey(this.gift.getGiftId());
            // Goods info is looked up by the gift id cast to long. Without it no payment is
            // started and only an error is logged.
            WCGPHPGameGoodsInfoConfig goodInfo = WCGPHPGoodsConfigMgr.instance.getGoodsInfo((long)gift.getGiftId());
            if (goodInfo != null)
            {
                // Arguments passed to the SDK are the recharge price, the table's diamond count
                // and gift id as strings, the localized gift name, the SDK goods id, an empty
                // string and the result callback.
                WCGSDKAPIPayMgr.instance.buy(goodInfo.recharge_price, giftdoc.DiamondNum.ToString(), giftdoc.Id.ToString(), SLGGame.SLGLanguageSqlite.instance.getLanguage(giftdoc.Name), goodInfo.sdkGoodsId, "", BuyGiftCallBack);


            }
            else
            {

                Debug.LogError("找不到SDK商品信息");

            }
        }

        private void BuyGiftCallBack(bool value)
        {
            // Only a successful purchase closes the window; a false result leaves it open.
            if (value)
            {
                this.hideWnd();
            }
        }


        private void InitData()
        {
            this.sdkGoodsInfo = WCGPHPGoodsConfigMgr.instance.getGoodsInfo(this.gift.getGiftId());
            RefData.GiftDoc giftdoc = RefData.GiftDocTable.GiftDocsByKey(this.gift.getGiftId());
            // Month and FirstPay gifts hide the time label and stop timer updates. Every other
            // type shows a countdown whose mode is chosen by isRealTime.
            if (giftdoc.Type == RefData.EnumGiftType.Month || giftdoc.Type == RefData.EnumGiftType.FirstPay)
            {
                //月卡 和首冲 不显示时间
                ALUGUICommon.setGameObjEnable(this.wnd.timeTxt, false);
                this.isUpdateTime = false;
            }
            else
            {
                this.isUpdateTime = true;
                // isRealTime is true when RechargeGiftMgr holds time data for this gift.
                // updateTime reuses this flag, so the countdown mode stays fixed until the next
                // InitData.
                this.isRealTime = RechargeGiftMgr.instance.IsHaveGiftTimeData(giftdoc.Id);
                ALUGUICommon.setGameObjEnable(this.wnd.timeTxt, true);
                if (this.isRealTime)
                {
                    this.remainTime = (int)TimeUtil.GetDeltaTimeInSeconds(RechargeGiftMgr.instance.GetRechargeGiftTimeData(giftdoc.Id), TimeUtil.GetCurrentTimeByClient());
                    // A negative delta, for example -7 seconds, is clamped to 0 so the label never
                    // shows a negative time.
                    if (this.remainTime < 0)
                    {
                        this.remainTime = 0;
                    }

                    ALUGUICommon.setLabelTxt(this.wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(this.remainTime));
                }//限购礼包 时间 1小时 显示分钟
                else
                {
                    // Without stored time data the label counts down to the next full hour. At
                    // 14:25:10 it shows 00:34:49, from 59-25 and 59-10, with each part padded to
                    // two digits.
                    this.wnd.timeTxt.text = string.Format("00:{0}:{1}", (59 - System.DateTime.Now.Minute).ToString("d2"), (59 - System.DateTime.Now.Second).ToString("d2"));
                }
            }
            // The id and count lists are filled in step, so index i in both always describes the
            // same reward.
            this.rewardIdList.Clear();
            this.rewardNumList.Clear();
            // SDK goods info wins when present. Its reward_list entries come first, then
            // guildReward_list entries, each cast to int.
            if (sdkGoodsInfo != null)
            {
                ALUGUICommon.setLabelTxt(this.wnd.priceTxt, sdkGoodsInfo.getShowPrice());
                ALUGUICommon.setLabelTxt(this.wnd.diamondNumTxt, sdkGoodsInfo.gem_count);
                ALUGUICommon.setLabelTxt(this.wnd.nameTxt, SLGGame.SLGLanguageSqlite.instance.getLanguage(sdkGoodsInfo.goods_name));
                if (null != sdkGoodsInfo.reward_list)
                {
                    for (int i = 0; i < sdkGoodsInfo.reward_list.Count; i++)
                    {
                        this.rewardIdList.Add((int)sdkGoodsInfo.reward_list[i].uniform_id);
                        this.rewardNumList.Add((int)sdkGoodsInfo.reward_list[i].num);
                    }
                }
                if (null != sdkGoodsInfo.guildReward_list)
                {
                    for (int i = 0; i < sdkGoodsInfo.guildReward_list.Count; i++)
                    {
                        this.rewardIdList.Add((int)sdkGoodsInfo.guildReward_list[i].uniform_id);
                        this.rewardNumList.Add((int)sdkGoodsInfo.guildReward_list[i].num);
                    }
                }
            }
            else
            {
                // On the fallback path the price label shows a fixed message. The diamond count,
                // name and rewards come from the GiftDoc, with Item entries followed by
                // GuildReward entries.
                ALUGUICommon.setLabelTxt(this.wnd.priceTxt, "找不到SDK商品信息");
                ALUGUICommon.setLabelTxt(this.wnd.diamondNumTxt, giftdoc.DiamondNum);
                ALUGUICommon.setLabelTxt(this.wnd.nameTxt, SLGGame.SLGLanguageSqlite.instance.getLanguage(giftdoc.Name));
                for (int i = 0; i < giftdoc.ItemLength; i++)
                {
                    this.rewardIdList.Add(giftdoc.Item(i).Value.ItemId);
                    this.rewardNumList.Add(giftdoc.Item(i).Value.ItemNum);
                }

                for (int i = 0; i < giftdoc.GuildRewardLength; i++)
                {
                    this.rewardIdList.Add(giftdoc.GuildReward(i).Value.ItemId);
                    this.rewardNumList.Add(giftdoc.GuildReward(i).Value.ItemNum);
                }
            }
            if (null != this.rewardGird)
            {
                // The grid is shown before its data is loaded, then sized to the reward count.
                this.rewardGird.showWnd();
                this.rewardGird.InitData(this.rewardIdList, this.rewardNumList);
            }
            // Month gifts use the GiftbagExplain2 text key; all other types use GiftbagExplain1.
            if (giftdoc.Type == RefData.EnumGiftType.Month)
            {
                ALUGUICommon.setLabelTxt(this.wnd.desTxt, SLGGame.SLGLanguageSqlite.instance.getLanguage("GiftbagExplain2"));//礼包说明
            }
            else
            {
                ALUGUICommon.setLabelTxt(this.wnd.desTxt, SLGGame.SLGLanguageSqlite.instance.getLanguage("GiftbagExplain1"));//礼包说明
            }
        }

        public void OpenWnd(GC2GS.GC2GS_GiftInfo _gift)
        {
            // The gift is stored before showing because _onShowWnd only initializes when gift is
            // non-null.
            this.gift = _gift;
            this.showWnd();
        }

        private void updateTime(object _objs)
        {
            // Ticks are ignored for Month and FirstPay gifts and after the window is hidden.
            if (!this.isUpdateTime)
            {
                return;
            }

            if (this.isRealTime)
            {
                // This repeats the InitData computation each second so the label keeps counting
                // down.
                this.remainTime = (int)TimeUtil.GetDeltaTimeInSeconds(RechargeGiftMgr.instance.GetRechargeGiftTimeData(this.gift.getGiftId()), TimeUtil.GetCurrentTimeByClient());
                if (this.remainTime < 0)
                {
                    this.remainTime = 0;
                }

                ALUGUICommon.setLabelTxt(this.wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(this.remainTime));
            }//限购礼包 时间 1小时 显示分钟
            else
            {
                this.wnd.timeTxt.text = string.Format("00:{0}:{1}", (59 - System.DateTime.Now.Minute).ToString("d2"), (59 - System.DateTime.Now.Second).ToString("d2"));
            }

        }
    }
}
