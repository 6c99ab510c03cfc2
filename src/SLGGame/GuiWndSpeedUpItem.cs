/*
 * A single row in a speed-up list that sets itself up as a diamond-cost entry, a free speed-up
 * entry, or a backpack item entry, and shows or hides buttons and icons to match. The owner calls
 * setItemInfo to choose the row's kind, then calls update to refresh the free-time countdown or
 * the diamond cost colour. setItemInfo sets the isFreeItem and isGoldItem flags, and update reads
 * them to decide what to refresh. Each button click passes currentIndex to the matching action
 * delegate the owner has set, and _onDiscard clears those delegates.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GuiWndSpeedUpItem : _ATALUGUIBasicGridItemWnd<GuiMonoSpeedUpItem>
    {
        public GuiWndSpeedUpItem(GuiMonoSpeedUpItem _wnd) : base(_wnd)
        {
            // currentColor caches the colour last written to the goldCost label, so a later red or
            // white check only assigns the colour when it actually changes.
            currentColor = DmConstant.DmColorWhite;
        }

        protected override void _onDiscard()
        {
            // Clearing the delegates means a discarded row can no longer call back into its owner.
            freeBtnAction = null;
            diamondSpeedBtnAction = null;
            continuityBtnAction = null;
            doneBtnAction = null;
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
            // With no mono window the buttons are never bound and item stays null, so later
            // setItemInfo calls also return early because they check wnd.
            if (null == wnd)
                return;

            // The backpack item wrapper is created once here and reused whenever the row is bound
            // to an item.
            item = new GUIWndBackpackItem(wnd.item);

            ALUGUICommon.combineBtnClick(wnd.doneBtn, _onClickDoneBtn);
            ALUGUICommon.combineBtnClick(wnd.diamondSpeedBtn, _onClickSpeedBtn);
            ALUGUICommon.combineBtnClick(wnd.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.continuityBtn, _onClickContinuityBtn);

            // Both localized strings are cached once; the not-yet text is a format string that
            // receives the remaining time as its first argument.
            speedUpFreeDesNotYet = SLGLanguageSqlite.instance.GetLanguage("SpeedUpFreeDesNotYet");
            speedUpFreeDesOK = SLGLanguageSqlite.instance.GetLanguage("SpeedUpFreeDesOK");
        }

        /// <summary>
        /// Indices below _preposeNum are the leading diamond or free rows, and indices at or above
        /// it are item rows. With _preposeNum 2, index 3 gives currentIndex 1 and index 0 gives -2.
        /// </summary>
        public void setItemInfo(_SpeedUpWndInterface info, ItemInfo data, int _preposeNum, int _state, int goldCost, int _index)
        {
            // data may be null only for leading rows; an item row without data is ignored.
            if (null == wnd || (null == data && _index >= _preposeNum))
                return;
            currentInerface = info;
            currentIndex = _index - _preposeNum;
            // Both flags are reset so that a reused row does not keep its previous kind, since
            // update relies on them.
            isFreeItem = false;
            isGoldItem = false;
			//在CD中
			if (_state == 1)
			{
                //金币
			    if (_index == 0)
			    {
			        // In the in-CD state only row 0 is set up, and it becomes the diamond row.
			        isGoldItem = true;
			        setDiamondSpeedItem(goldCost);
			    }
			}
            //可立即完成
			else if (_state == 2)
			{
                //立即完成
			    if (_index == 0)
			    {
			        isFreeItem = true;
			        float upgradeTime = info.GetUpgradeTime();
                    bool isVisible = currentInerface.winType != SpeedWinType.RecruitOrCureSpeed;
                    // The row counts as ready when the remaining time fits in the free window. For
                    // example, 250 seconds against a FreeTime of 300 is ready. The free button
                    // stays hidden for recruit or cure timers.
                    setFreeSpeedItem(isVisible, upgradeTime <= Singleton<CharacterMgr>.instance.FreeTime, (int)upgradeTime);
			    }
			}
			else
			{
                //金币
			    if (_index == 0)
			    {
			        // In any state other than 1 or 2, row 0 is the diamond row and row 1 is the
			        // free row.
			        isGoldItem = true;
			        setDiamondSpeedItem(goldCost);
			    }
                //立即完成
			    else if (_index == 1)
			    {
			        isFreeItem = true;
			        float upgradeTime = info.GetUpgradeTime();
			        bool isVisible = currentInerface.winType != SpeedWinType.RecruitOrCureSpeed;
			        setFreeSpeedItem(isVisible, upgradeTime <= Singleton<CharacterMgr>.instance.FreeTime, (int)upgradeTime);
			    }
			}


            // Item rows show the done button, and show the continuity button only when more than
            // one is in stock, so a count of 1 hides it.
            if (_index >= _preposeNum)
            {
                item.SetItemData(data, true, true);
                ALUGUICommon.setLabelTxt(wnd.itemDes, SLGLanguageSqlite.instance.GetLanguage(data.itemRef.Des));

				ALUGUICommon.setGameObjEnable(wnd.doneBtn);
				ALUGUICommon.setGameObjEnable(wnd.continuityBtn, data.count > 1);
				ALUGUICommon.setGameObjDisable(wnd.freeBtn);
				ALUGUICommon.setGameObjDisable(wnd.diamondSpeedBtn);

				ALUGUICommon.setGameObjEnable(wnd.itemIconGo);
				ALUGUICommon.setGameObjEnable(wnd.numGo);
                ALUGUICommon.setGameObjDisable(wnd.diamondIconGo);
                ALUGUICommon.setGameObjDisable(wnd.freeIconGo);
            }
        }

        /// <summary>
        /// The diamond and item controls are mutually exclusive. The cost turns red when total
        /// diamonds are below goldCost, for example 50 diamonds against a cost of 80.
        /// </summary>
        public void setDiamondSpeedItem(int goldCost)
        {
			ALUGUICommon.setLabelTxt(wnd.itemName, SLGLanguageSqlite.instance.GetLanguage("SpeedUpDiamond"));
			ALUGUICommon.setLabelTxt(wnd.itemDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpDiamondDes"));

			ALUGUICommon.setGameObjEnable(wnd.diamondSpeedBtn);
            ALUGUICommon.setGameObjEnable(wnd.diamondIconGo);
            ALUGUICommon.setGameObjDisable(wnd.freeIconGo);
            ALUGUICommon.setGameObjDisable(wnd.itemIconGo);

			ALUGUICommon.setGameObjDisable(wnd.doneBtn);
			ALUGUICommon.setGameObjDisable(wnd.continuityBtn);
			ALUGUICommon.setGameObjDisable(wnd.freeBtn);
			ALUGUICommon.setGameObjDisable(wnd.numGo);

            ALUGUICommon.setLabelTxt(wnd.goldCost, goldCost);
			if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < goldCost)
			{
				if (currentColor != DmConstant.DmColorRed)
				{
					this.wnd.goldCost.color = DmConstant.DmColorRed;
					currentColor = DmConstant.DmColorRed;
				}
			}
			else
			{
				if (currentColor != DmConstant.DmColorWhite)
				{
					this.wnd.goldCost.color = DmConstant.DmColorWhite;
					currentColor = DmConstant.DmColorWhite;
				}
			}
        }

        /// <summary>
        /// When not ready, the description shows time minus FreeTime. For example, 420 and 300 give
        /// 120 seconds. isVisible only affects the free button.
        /// </summary>
        public void setFreeSpeedItem(bool isVisible, bool isTime, int time)
        {
            ALUGUICommon.setLabelTxt(wnd.itemName, SLGLanguageSqlite.instance.GetLanguage("SpeedUpFree"));
            if (isTime)
            {
				ALUGUICommon.setLabelTxt(wnd.itemDes, speedUpFreeDesOK);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.itemDes, string.Format(speedUpFreeDesNotYet, TimeUtil.ConvertSecondsToStringByActivity(time - Singleton<CharacterMgr>.instance.FreeTime,false)));
            }
       
			ALUGUICommon.setGameObjEnable(wnd.freeetxtGo, isTime);
			ALUGUICommon.setGameObjEnable(wnd.freeLockGo, !isTime);
			ALUGUICommon.setGameObjEnable(wnd.freeBtn, isVisible);
			ALUGUICommon.setGameObjDisable(wnd.diamondSpeedBtn);
			ALUGUICommon.setGameObjDisable(wnd.doneBtn);
			ALUGUICommon.setGameObjDisable(wnd.continuityBtn);


            ALUGUICommon.setGameObjEnable(wnd.freeIconGo);
            ALUGUICommon.setGameObjDisable(wnd.diamondIconGo);
            ALUGUICommon.setGameObjDisable(wnd.itemIconGo);
			ALUGUICommon.setGameObjDisable(wnd.numGo);
        }

        /// <summary>
        /// update does nothing until setItemInfo has stored an interface. For the free row, time is
        /// shown as-is as the remaining seconds, with no FreeTime subtracted. This call only
        /// switches the row to the ready state; the locked look is set only by setFreeSpeedItem.
        /// </summary>
        public void update(bool isFree, int time, int goldCost)
        {
            if (currentInerface != null)
            {
                if (isFreeItem)
                {
                    if (!isFree)
                    {
                        ALUGUICommon.setLabelTxt(wnd.itemDes, string.Format(speedUpFreeDesNotYet, TimeUtil.ConvertSecondsToStringByActivity(time, false)));
                    }
                    else
                    {
                        ALUGUICommon.setLabelTxt(wnd.itemDes, speedUpFreeDesOK);
                        ALUGUICommon.setGameObjEnable(wnd.freeetxtGo, true);
                        ALUGUICommon.setGameObjEnable(wnd.freeLockGo, false);
                        ALUGUICommon.setGameObjEnable(wnd.freeBtn, currentInerface.winType != SpeedWinType.RecruitOrCureSpeed);
                    }
                }

                // The diamond row's cost label and colour are refreshed with the caller's current
                // cost, using the same cached-colour check as setDiamondSpeedItem.
                if (isGoldItem)
                {
					if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < goldCost)
					{
						if (currentColor != DmConstant.DmColorRed)
						{
							this.wnd.goldCost.color = DmConstant.DmColorRed;
							currentColor = DmConstant.DmColorRed;
						}
					}
					else
					{
						if (currentColor != DmConstant.DmColorWhite)
						{
							this.wnd.goldCost.color = DmConstant.DmColorWhite;
							currentColor = DmConstant.DmColorWhite;
						}
					}
					ALUGUICommon.setLabelTxt(wnd.goldCost, goldCost);
				}
            }
        }
        /// <summary>
        /// Every click handler forwards currentIndex rather than the raw grid index.
        /// </summary>
        public void _onClickDoneBtn(GameObject go)
        {
            if (null != doneBtnAction)
                doneBtnAction(currentIndex);
        }

        public void _onClickSpeedBtn(GameObject go)
        {
            if (null != diamondSpeedBtnAction)
                diamondSpeedBtnAction(currentIndex);
        }

        /// <summary>
        /// The upgrade time is checked again at click time. If it no longer fits in FreeTime, a
        /// failure tip is shown and freeBtnAction is not called.
        /// </summary>
        public void _onClickFreeBtn(GameObject go)
        {
           float time = currentInerface.GetUpgradeTime();
           if (time > Singleton<CharacterMgr>.instance.FreeTime)
           {
		        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("FreeSpeedUpFail"));
		   }
		   else
		   {
                if (null != freeBtnAction)
                    freeBtnAction(currentIndex);
            }
        }

        public void _onClickContinuityBtn(GameObject go)
        {
            if (null != continuityBtnAction)
                continuityBtnAction(currentIndex);
        }

    }
}
