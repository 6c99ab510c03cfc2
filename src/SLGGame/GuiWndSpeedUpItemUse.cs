/*
 * A popup that lets the player choose how many of one speed-up item to spend on a running timer.
 * initWnd must be called first with the item and the timer interface. It suggests a count of how
 * many items fit in the remaining time (minus the free window for timers that have one) and sets
 * the maximum to one more than that, capped by stock. The slider and the minus and plus buttons
 * change currentNum, and _updateSlider refreshes the total speed-up label. While the window is
 * shown, a per-second message drives _update, which closes the window when the timer ends and
 * otherwise refreshes the free-time hint.
 */
using GarvaFen;
using GameFramework;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    //加速道具使用窗口
    public partial class GuiWndSpeedUpItemUse : SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>
    {
        public GuiWndSpeedUpItemUse() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoSpeedUpItemUse.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GuiMonoSpeedUpItemUse.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// The backpack item wrapper is discarded and set to null so that a second discard does
        /// nothing.
        /// </summary>
        protected override void _onDiscard()
        {
            if (item != null)
            {
                item.discard();
                item = null;
            }
        }

        /// <summary>
        /// Unregistering here pairs with the registration in _onShowWnd, so _update does not tick
        /// while the window is hidden.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            item = new GUIWndBackpackItem(wnd.item);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.minusBtn, OnClickMinusBtn);
            ALUGUICommon.combineBtnClick(wnd.addBtn, OnClickAddBtn);
            ALUGUICommon.combineBtnClick(wnd.speedBtn, OnClickSpeedBtn);
            wnd.numSlider.onValueChanged.AddListener(_updateSlider);
        }

        /// <summary>
        /// The window closes itself once the timer reaches zero. Recruit/cure and wall-recover
        /// timers have no free window, so they get no hint refresh.
        /// </summary>
        private void _update(object _objs)
        {
            if (currentInterface == null || currentInterface.GetUpgradeTime() <= 0)
            {
                hideWnd();
                return;
            }
            if (currentInterface.winType != SpeedWinType.RecruitOrCureSpeed && currentInterface.winType != SpeedWinType.WallRecoverSpeed)
            {
                setFreeDes();
            }
        }

        public void initWnd(ItemInfo _itemInfo, _SpeedUpWndInterface info)
        {
            itemInfo = _itemInfo;
            currentInterface = info;
            // speedUpRefdata.Time is the number of seconds one item removes, and it multiplies
            // currentNum everywhere below.
            speedUpRefdata = SpeedUpTable.SpeedUpsByKey(_itemInfo.itemRef.Id);
            currentNum = getCurrentNum();
            // maxNum is the smaller of currentNum + 1 and the stock count. For example, 3
            // suggested with 10 in stock gives 4, while 3 suggested with 3 in stock gives 3.
            maxNum = currentNum + 1 <= itemInfo.count ? currentNum + 1 : itemInfo.count;

            if (currentInterface.winType == SpeedWinType.RecruitOrCureSpeed || currentInterface.winType == SpeedWinType.WallRecoverSpeed)
            {
                ALUGUICommon.setGameObjDisable(wnd.freeDes);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.freeDes);
                setFreeDes();
            }
            item.SetItemData(itemInfo, true, true);
            ALUGUICommon.setLabelTxt(wnd.totalNum, maxNum);
            // The slider position is set from the ratio of the suggested count to the maximum, for
            // example 3/4 = 0.75.
            ALUGUICommon.setSliderScale(wnd.numSlider, (float)currentNum / (float)maxNum);
			setUpgradeTotalTime();
        }

        /// <summary>
        /// The rate is rounded up to a count, so 0.3 × 4 = 1.2 gives 2. While a button is changing
        /// the count, the button's value is kept as it is.
        /// </summary>
        private void _updateSlider(float _rate)
        {
            if (!isChangeCurrentNumByBtn)
            {
                currentNum = Mathf.CeilToInt(_rate * maxNum);
            }
            setUpgradeTotalTime();
        }

        /// <summary>
        /// This uses integer division, so only whole items that fit are counted. For example, 3700
        /// seconds remaining, a FreeTime of 300 and 600 seconds per item give 3400/600 = 5. A
        /// free-eligible timer already inside FreeTime gives 0.
        /// </summary>
        private int getCurrentNum()
        {
            float time = currentInterface.GetUpgradeTime();
            int num = 0;
            if (currentInterface.winType == SpeedWinType.RecruitOrCureSpeed || currentInterface.winType == SpeedWinType.WallRecoverSpeed)
            {
                num = (int)time / speedUpRefdata.Time;
                num = num <= itemInfo.count ? num : itemInfo.count;

            }
			else if (time > Singleton<CharacterMgr>.instance.FreeTime) 
			{
                num = (int)(time - Singleton<CharacterMgr>.instance.FreeTime) / speedUpRefdata.Time;
                num = num <= itemInfo.count ? num : itemInfo.count;
            }
			return num;
		}

        /// <summary>
        /// If the timer is already inside the free window, the hint is set and the window closes.
        /// Otherwise, with 3400 seconds needed and 3700 remaining, 5 items (3000) show a 400-second
        /// gap, 6 items (3600) show title_2, and 7 items (4200) show red title_3. Exact equalities
        /// match no branch and leave the text unchanged.
        /// </summary>
        private void setFreeDes()
        {
            float currentUpTime = currentInterface.GetUpgradeTime();
            if (currentUpTime <= Singleton<CharacterMgr>.instance.FreeTime && currentInterface.winType != SpeedWinType.RecruitOrCureSpeed&&currentInterface.winType != SpeedWinType.WallRecoverSpeed)
            {
                if (wnd.freeDes.color != DmConstant.DmColorWhite)
                {
                    ALUGUICommon.setUIObjColor(wnd.freeDes, DmConstant.DmColorWhite);
                }
                ALUGUICommon.setLabelTxt(wnd.freeDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_2"));
                hideWnd();
                return;
            }
            float currentUseTime = currentNum * speedUpRefdata.Time;
            float needUpTime = currentUpTime;
            if (currentInterface.winType != SpeedWinType.RecruitOrCureSpeed&& currentInterface.winType != SpeedWinType.WallRecoverSpeed)
            {
                needUpTime -= Singleton<CharacterMgr>.instance.FreeTime;
            }

            closeFreeTime = needUpTime - currentUseTime;

            if (currentUseTime < needUpTime)
            {
                if (wnd.freeDes.color != DmConstant.DmColorWhite)
                {
                    ALUGUICommon.setUIObjColor(wnd.freeDes, DmConstant.DmColorWhite);
                }
                // The formatted text is interned before the zstring block ends, so that the label
                // keeps a string that outlives the block.
                using (zstring.Block())
                {
                    ALUGUICommon.setLabelTxt(wnd.freeDes, zstring.Format(SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_1"), TimeUtil.ConvertSecondsToStringByActivity((int)closeFreeTime,false)).Intern());
                }
            }
            else if (needUpTime < currentUseTime && currentUseTime < currentUpTime)
            {
                if (wnd.freeDes.color != DmConstant.DmColorWhite)
                {
                    ALUGUICommon.setUIObjColor(wnd.freeDes, DmConstant.DmColorWhite);
                }
                ALUGUICommon.setLabelTxt(wnd.freeDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_2"));
            }
            else if (currentUseTime > currentUpTime)
            {

                if (wnd.freeDes.color != DmConstant.DmColorRed)
                {
                    ALUGUICommon.setUIObjColor(wnd.freeDes, DmConstant.DmColorRed);
                }
                ALUGUICommon.setLabelTxt(wnd.freeDes, SLGLanguageSqlite.instance.GetLanguage("SpeedUpUseItemTitle_3"));
            }
        }

        /// <summary>
        /// The total is count times per-item seconds, and it turns red when it exceeds the
        /// remaining time, for example 4200 against 3700.
        /// </summary>
        private void setUpgradeTotalTime()
        {
            ALUGUICommon.setLabelTxt(wnd.currentNum, currentNum);
            int speedUpTime = currentNum * speedUpRefdata.Time;
            float upgradeTime = currentInterface.GetUpgradeTime();
            ALUGUICommon.setLabelTxt(wnd.upgradeTime, TimeUtil.ConvertSecondsToStringByActivity(speedUpTime,false));
            if (speedUpTime > upgradeTime)
            {
                ALUGUICommon.setUIObjColor(wnd.upgradeTime, Color.red);
            }
            else
            {
                ALUGUICommon.setUIObjColor(wnd.upgradeTime, Color.white);
            }
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// The count is clamped at 0. The flag is set around setSliderScale so that a slider
        /// callback fired during the call keeps this count instead of rounding the rate.
        /// </summary>
        private void OnClickMinusBtn(GameObject _go)
        {
            isChangeCurrentNumByBtn = true;
            currentNum = currentNum <= 0 ? 0 : currentNum - 1;
            ALUGUICommon.setSliderScale(wnd.numSlider, (float)currentNum / (float)maxNum);
            isChangeCurrentNumByBtn = false;
        }

        /// <summary>
        /// The count is clamped at maxNum, and the same flag guard applies as in OnClickMinusBtn.
        /// </summary>
        private void OnClickAddBtn(GameObject _go)
        {
            isChangeCurrentNumByBtn = true;
            currentNum = currentNum >= maxNum ? maxNum : currentNum + 1;
            ALUGUICommon.setSliderScale(wnd.numSlider, (float)currentNum / (float)maxNum);
            isChangeCurrentNumByBtn = false;
        }

        /// <summary>
        /// A count of zero shows a tip. Otherwise the item id and count go to the interface only if
        /// the count is within stock, and the window is not closed here.
        /// </summary>
        private void OnClickSpeedBtn(GameObject _go)
        {
            if (currentNum == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SpeedUpItemUseFail_01"));
                return;
            }
            if (currentNum > 0 && currentNum <= itemInfo.count)
            {
                currentInterface.onClickMultipleBtn(itemInfo.itemRef.Id, currentNum);
            }
        }
    }
}
