/*
 * Shows the player's VIP level, experience bar and icon, and a side-by-side comparison of the
 * privileges of two adjacent VIP levels that the arrow buttons step through. Sub-window wrappers
 * for the privilege labels are built on first show, kept between shows and dropped on discard.
 * InitInfo reads the player's level and experience from CharacterMgr and stores that level's row
 * in curData, and VipDescription compares each shown level against curData. Levels above the
 * player's are grayed, and privilege values that beat the current level are shown in blue.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIWndVip : SLGBasicUIWnd<GUIWndVip, GUIMonoVip>
    {
        public GUIWndVip() : base(EALUIWndLayer.ADDITION) { }
        protected override string _monoAssetPath
        {
            get { return GUIMonoVip.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoVip.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }
        protected override void _onShowWnd()
        {
            // Wrappers are created only when the list is empty, so later shows reuse them;
            // _onDiscard clears the lists so they are built again.
            if (_m_LeftVipItem.Count == 0)
            {
                for (int i = 0; i < wnd.txtVipLeftList.Count; i++)
                {
                    _m_LeftVipItem.Add(new GUIWndVipItem(wnd.txtVipLeftList[i]));
                }
            }
            if (_m_RightVipItem.Count == 0)
            {
                for (int i = 0; i < wnd.txtVipRightList.Count; i++)
                {
                    _m_RightVipItem.Add(new GUIWndVipItem(wnd.txtVipRightList[i]));
                }
            }
            InitInfo();
        }

        protected override void _onHideWnd()
        {

        }
        protected override void _onReset()
        {
            // Reset releases only the icon texture, while discard also drops the sprite object and
            // the item wrappers.
            if(_m_VipIcon != null)
            {
                _m_VipIcon.discardTexture();
            }
                
        }
        protected override void _onDiscard()
        {
            if (_m_VipIcon != null)
            {
                _m_VipIcon.discard();
                _m_VipIcon = null;
            }
            _m_LeftVipItem.Clear();
            _m_RightVipItem.Clear();
        }
        protected override void _onWndInitDone()
        {
            _m_VipIcon = new WCGGuiWndSprite(wnd.imgVipIcon);

            if (_m_LeftVipItem == null)
            {
                _m_LeftVipItem = new List<GUIWndVipItem>();
            }

            if (_m_RightVipItem == null)
            {
                _m_RightVipItem = new List<GUIWndVipItem>();
            }

            ALUGUICommon.combineBtnClick(wnd.BtnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.BtnArrowLeft, BtnArrowLeftOnClick);
            ALUGUICommon.combineBtnClick(wnd.BtnArrowRight, BtnArrowRightOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnUpgradeVip, BtnUpgradeVipOnClick);

            // VIP levels run from 0 to Count - 1; for example, 11 table rows give a top level of
            // 10.
            maxVipLevel = VipTable.Count - 1;
        }

        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        private void BtnArrowLeftOnClick(GameObject _go)
        {
            // showLevel is the right column and showLevel - 1 the left, so clamping to 1 through
            // maxVipLevel keeps both keys valid; the prefix decrement changes the field before the
            // clamp reads it.
            showLevel = Mathf.Clamp(--showLevel, 1, maxVipLevel);
            VipDescription(showLevel - 1, showLevel);
        }
        private void BtnArrowRightOnClick(GameObject _go)
        {
            showLevel = Mathf.Clamp(++showLevel, 1, maxVipLevel);
            VipDescription(showLevel - 1, showLevel);
        }
        private void BtnUpgradeVipOnClick(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance.OpenWindow(EnumGoodsType.Other);
        }

        private void InitInfo()
        {
            int vipLevel = Singleton<CharacterMgr>.instance.VipLevel;
            int vipExp = Singleton<CharacterMgr>.instance.VipExp;

            ALUGUICommon.setLabelTxt(wnd.txtLevel, vipLevel);
            // curData holds the player's own level row and is the reference for every comparison
            // in VipDescription.
            curData = VipTable.VipsByKey(vipLevel);
            _m_VipIcon.setTexture(curData.Icon(0).Value.MainId, curData.Icon(0).Value.SubId);
            // The view opens on the current level and the next one; for example, VIP 3 shows 3 and
            // 4. At the top level, vipLevel + 1 is clamped back, so 9 and 10 are shown.
            showLevel = Mathf.Clamp(vipLevel + 1, 1, maxVipLevel);
            VipDescription(showLevel - 1, showLevel);

            if (vipLevel < maxVipLevel)
            {
                ALUGUICommon.setGameObjEnable(wnd.goExpInfo, true);
                ALUGUICommon.setGameObjEnable(wnd.goMaxLvl, false);
                ALUGUICommon.setLabelTxt(wnd.txtExpNow, vipExp);
                ALUGUICommon.setLabelTxt(wnd.txtExpMax, curData.VipExp);
                // The current row's VipExp is used as the amount needed for the next level; for
                // example, 300 of 1000 fills 0.3 of the bar.
                wnd.sldExp.value = (float)vipExp / (float)curData.VipExp;
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.goExpInfo, false);
                ALUGUICommon.setGameObjEnable(wnd.goMaxLvl, true);
                wnd.sldExp.value = 1;
            }
        }

        /// <summary>
        /// Returns the "current" text for the player's own level, the "not yet" text for higher
        /// levels, and an empty string for lower ones.
        /// </summary>
        private string GetTip(int _curLevel,int _showLevel)
        {
            string _info = string.Empty;
            if (_curLevel == _showLevel)
            {
                _info = SLGLanguageSqlite.instance.GetLanguage("vipState_1");
            }
            else if (_showLevel > _curLevel)
            {
                _info = SLGLanguageSqlite.instance.GetLanguage("vipState_2");
            }

            return _info;
        }

        private void VipDescription(int _leftLevel,int _rightLevel)
        {
            Vip leftVipData = VipTable.VipsByKey(_leftLevel);
            Vip rightVipData = VipTable.VipsByKey(_rightLevel);

            string context = string.Empty;
            ALUGUICommon.setLabelTxt(wnd.txtCurrentTip,GetTip(curData.VipLv,_leftLevel));
            ALUGUICommon.setLabelTxt(wnd.txtNotEnjoyTip,GetTip(curData.VipLv,_rightLevel));
            // Gray marks a level the player has not reached; the same comparison colors the name,
            // tip and flag of each column.
            wnd.txtLeftVipLevel.color = _leftLevel > curData.VipLv ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
            wnd.txtRightVipLevel.color = _rightLevel > curData.VipLv ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
            wnd.txtCurrentTip.color = _leftLevel > curData.VipLv ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
            wnd.txtNotEnjoyTip.color = _rightLevel > curData.VipLv ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
            wnd.imgLeftFlag.color = _leftLevel > curData.VipLv ? DmConstant.DmColorGray : DmConstant.DmColorWhite;
            wnd.imgRightFlag.color = _rightLevel > curData.VipLv ? DmConstant.DmColorGray : DmConstant.DmColorWhite;

            // The arrows hide at the ends, at left level 0 and at right level max, and match the
            // clamp in the click handlers.
            ALUGUICommon.setGameObjEnable(wnd.BtnArrowLeft, _leftLevel > 0);
            ALUGUICommon.setGameObjEnable(wnd.BtnArrowRight, _rightLevel < maxVipLevel);

            ALUGUICommon.setLabelTxt(wnd.txtLeftVipLevel, SLGLanguageSqlite.instance.GetLanguage(leftVipData.VipName));
            ALUGUICommon.setLabelTxt(wnd.txtRightVipLevel, SLGLanguageSqlite.instance.GetLanguage(rightVipData.VipName));
            context = string.Empty;
            for (int i = 0; i < wnd.txtVipRightList.Count; i++)
            {
                if (i < rightVipData.VipPrivilegeTypeLength)
                {
                    // For the free speed-up entry, the value is divided by 60 before display, so
                    // 300 becomes 5; other entries are shown as stored.
                    int value = rightVipData.VipPrivilegeType(i) == "vipFreeSpeedUpTime" ? rightVipData.VipPrivilegeValue(i) / 60 : rightVipData.VipPrivilegeValue(i);
                    if (i < curData.VipPrivilegeValueLength)
                    {
                         // The comparison uses the raw table values at the same index. The number
                         // is blue when this level gives more than the player's level, or when the
                         // player's level has no entry at that index.
                         if (curData.VipPrivilegeValue(i) < rightVipData.VipPrivilegeValue(i))
                        {
                            context = StringUtil.StringBuild(DmConstant.DmColorStringBlue, value, DmConstant.DmColorEnd);
                        }
                        else
                        {
                             context = value.ToString();
                        }
                    }
                    else if(i >= curData.VipPrivilegeValueLength)
                    {
                         context = StringUtil.StringBuild(DmConstant.DmColorStringBlue, value, DmConstant.DmColorEnd);
                    }

                    // The localized privilege text is a format string that takes the number as its
                    // first argument; the row is active only if the player has reached that level.
                    _m_RightVipItem[i].InitializeInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage(rightVipData.VipPrivilegeType(i)), context), _rightLevel <= curData.VipLv);
                    ALUGUICommon.setGameObjEnable(wnd.txtVipRightList[i], true);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.txtVipRightList[i], false);
                }
            }

            // Same steps as the right column, applied to the left level.
            for (int i = 0; i < wnd.txtVipLeftList.Count; i++)
            {
                if (i < leftVipData.VipPrivilegeTypeLength) 
                {
                    int value = leftVipData.VipPrivilegeType(i) == "vipFreeSpeedUpTime" ? leftVipData.VipPrivilegeValue(i) / 60 : leftVipData.VipPrivilegeValue(i);
                    if (i < curData.VipPrivilegeValueLength)
                    {
                        if (curData.VipPrivilegeValue(i) < leftVipData.VipPrivilegeValue(i))
                        {
                            context = StringUtil.StringBuild(DmConstant.DmColorStringBlue, value, DmConstant.DmColorEnd);
                        }
                        else
                        {
                            context = value.ToString();
                        }
                    }
                    else if (i >= curData.VipPrivilegeValueLength)
                    {
                        context = StringUtil.StringBuild(DmConstant.DmColorStringBlue, value, DmConstant.DmColorEnd);
                    }

                    _m_LeftVipItem[i].InitializeInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage(leftVipData.VipPrivilegeType(i)), context), _leftLevel <= curData.VipLv);
                    ALUGUICommon.setGameObjEnable(wnd.txtVipLeftList[i], true);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.txtVipLeftList[i], false);
                }
            }
        }
    }
}
