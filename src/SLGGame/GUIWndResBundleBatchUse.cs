/*
 * Drives a pop-up for using several copies of one resource-bundle item at once, letting the player
 * choose a count with a slider or the max/min buttons before sending one use request. OpenWnd
 * stores the item and shows the window, and the show hook then calls RefreshWnd, so the item must
 * be set before the window is shown. While visible, the window listens for UPDATE_NOTICE and
 * re-reads the owned count and currency total. RefreshUseNum is the shared final step: it prints
 * the chosen count and the gained amount, and it flags when the player's holdings would reach the
 * cost held by GUIWndResBundleUse.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Events;

namespace SLGGame
{
    public partial class GUIWndResBundleBatchUse : SLGBasicUIWnd<GUIWndResBundleBatchUse, GUIMonoResBundleBatchUse>
    {
        public GUIWndResBundleBatchUse() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoResBundleBatchUse.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoResBundleBatchUse.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// Builds sprite and backpack wrappers only for widgets that exist on the prefab, so later
        /// code null-checks these wrappers before use.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.guiMonoBackpackItem)
                _m_wBackpackItem = new GUIWndBackpackItem(wnd.guiMonoBackpackItem);

            if (null != wnd.imgResIcon)
                _m_wResIcon = new WCGGuiWndSprite(wnd.imgResIcon);

            if (null != wnd.imgTotalIcon)
                _m_wTotalIcon = new WCGGuiWndSprite(wnd.imgTotalIcon);

            if (null != wnd.sliderUse)
                wnd.sliderUse.onValueChanged.AddListener(UpdateSlider);

            ALUGUICommon.combineBtnClick(wnd.btnCacel, OnClickBtnCancle);
            ALUGUICommon.combineBtnClick(wnd.btnUse, OnClickBtnUse);
            ALUGUICommon.combineBtnClick(wnd.btnAdd, OnClickBtnAdd);
            ALUGUICommon.combineBtnClick(wnd.btnReduce, OnClickBtnReduce);
        }

        /// <summary>
        /// RefreshWnd runs on every show, so reopening the window resets the chosen count to 1 for
        /// the stored item.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshWnd(_m_vItemInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnUpdateNotice);
        }

        /// <summary>
        /// Pairs with the registration in _onShowWnd, so a hidden window does not react to item
        /// updates.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnUpdateNotice);
        }

        /// <summary>
        /// Only releases the loaded textures; the wrappers stay alive until _onDiscard.
        /// </summary>
        protected override void _onReset()
        {
            if (null != _m_wResIcon)
                _m_wResIcon.discardTexture();


            if (null != _m_wTotalIcon)
                _m_wTotalIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wResIcon)
            {
                _m_wResIcon.discard();
            }


            if (null != _m_wTotalIcon)
            {
                _m_wTotalIcon.discard();
            }

            if (_m_wBackpackItem != null)
            {
                _m_wBackpackItem.discard();
                _m_wBackpackItem = null;
            }

            _m_wResIcon = null;
            _m_wTotalIcon = null;
        }

        /// <summary>
        /// Re-syncs after an item change: the owned count is re-read, and the window closes if none
        /// are left.
        /// </summary>
        private void OnUpdateNotice(object _objs)
        {
            _m_vItemInfo.count = Singleton<ItemMgr>.instance.GetItemCount(_m_vItemInfo.itemRef.Id);
            if (_m_vItemInfo.count == 0)
            {
                hideWnd();
                return;
            }

            // Lowers the chosen count if the stack shrank. For example, with 5 chosen and 3 now
            // owned, the count becomes 3 and the slider sits at 3/3.
            _m_vUseNum = Mathf.Min(_m_vUseNum, _m_vItemInfo.count);
            ALUGUICommon.setSliderScale(wnd.sliderUse, _m_vUseNum * 1.0 / _m_vItemInfo.count);

            ResBundle _itemDoc = ResBundleTable.ResBundlesByKey(_m_vItemInfo.itemRef.Id);
            _m_vHaveNum = Singleton<CurrencyMgr>.instance.GetItemAllValue(_itemDoc.ItemType);

            // The have/cost label is only refreshed when a cost is shown, the same rule RefreshWnd
            // uses for goShowRes.
            if (_m_vShowCost)
            {
                ALUGUICommon.setLabelTxt(wnd.txtResHave,
                    Singleton<CurrencyMgr>.instance.GetStringCurrencyHaveValue(_itemDoc.ItemType,
                        GUIWndResBundleUse.instance.CostNum));
            }

            ALUGUICommon.setLabelTxt(wnd.txtItemMax, _m_vItemInfo.count);
            RefreshUseNum();
        }

        /// <summary>
        /// Maps slider position to a count that is rounded up and kept within 1..count. For
        /// example, a rate of 0.34 with 10 owned gives ceil(3.4) = 4, and a rate of 0 still yields
        /// 1.
        /// </summary>
        private void UpdateSlider(float _rate)
        {
            _m_vUseNum = Mathf.CeilToInt(_rate * _m_vItemInfo.count);
            _m_vUseNum = Mathf.Clamp(_m_vUseNum, 1, _m_vItemInfo.count);
            RefreshUseNum();
        }

        private void RefreshUseNum()
        {
            ALUGUICommon.setLabelTxt(wnd.txtItemUse, _m_vUseNum);
            // _num is the holdings after use. For example, owning 200 with Quantity 50 and 3
            // chosen gives 200 + 150 = 350. With CostNum 300, goTotalOver is shown.
            int _num = _m_vHaveNum + _m_vUseNum * _m_vQuantity;

            ALUGUICommon.setLabelTxt(wnd.txtTotalNum, _m_vUseNum * _m_vQuantity);
            ALUGUICommon.setGameObjEnable(wnd.goTotalOver, _num >= GUIWndResBundleUse.instance.CostNum && _m_vShowCost);
        }

        private void OnClickBtnCancle(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// Sends one request for the chosen count and closes without waiting for a reply; the new
        /// counts arrive later through UPDATE_NOTICE.
        /// </summary>
        private void OnClickBtnUse(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(
                GCWriter_006_001_ItemUse.make_006_001_ItemUse(_m_vItemInfo.itemRef.Id, _m_vUseNum));

            hideWnd();
        }

        /// <summary>
        /// Selects the whole stack and moves the slider to the full position.
        /// </summary>
        private void OnClickBtnAdd(GameObject _go)
        {
            _m_vUseNum = _m_vItemInfo.count;
            ALUGUICommon.setSliderScale(wnd.sliderUse, _m_vUseNum * 1.0 / _m_vItemInfo.count);
            RefreshUseNum();
        }

        /// <summary>
        /// Selects the minimum of 1, matching the lower bound UpdateSlider keeps.
        /// </summary>
        private void OnClickBtnReduce(GameObject _go)
        {
            _m_vUseNum = 1;
            ALUGUICommon.setSliderScale(wnd.sliderUse, _m_vUseNum * 1.0 / _m_vItemInfo.count);
            RefreshUseNum();
        }

        public void OpenWnd(ItemInfo _info)
        {
            _m_vItemInfo = _info;
            showWnd();
        }

        /// <summary>
        /// Resets state for the given item: a count of 1, the cost section toggled by CostNum, and
        /// the have/quantity values read from the ResBundle row.
        /// </summary>
        public void RefreshWnd(ItemInfo _info)
        {
            _m_vItemInfo = _info;
            // A negative CostNum hides the cost section, while zero or more shows it.
            _m_vShowCost = GUIWndResBundleUse.instance.CostNum >= 0;
            _m_vUseNum = 1;
            ALUGUICommon.setSliderScale(wnd.sliderUse, _m_vUseNum * 1.0 / _m_vItemInfo.count);

            ALUGUICommon.setGameObjEnable(wnd.goShowRes, _m_vShowCost);
            ALUGUICommon.setGameObjEnable(wnd.goTotalOver, false);

            ResBundle _itemDoc = ResBundleTable.ResBundlesByKey(_m_vItemInfo.itemRef.Id);
            _m_vHaveNum = Singleton<CurrencyMgr>.instance.GetItemAllValue(_itemDoc.ItemType);
            // Quantity is the amount one item grants, so the total shown is count times Quantity.
            _m_vQuantity = _itemDoc.Quantity;

            if (_m_vShowCost)
            {
                if (_m_wResIcon != null)
                    _m_wResIcon.setTexture(_m_vItemInfo.itemRef.Icon(0).Value.MainId,
                        _m_vItemInfo.itemRef.Icon(0).Value.SubId);

                ALUGUICommon.setLabelTxt(wnd.txtResHave,
                    Singleton<CurrencyMgr>.instance.GetStringCurrencyHaveValue(_itemDoc.ItemType,
                        GUIWndResBundleUse.instance.CostNum));

                ALUGUICommon.setLabelTxt(wnd.txtResCost, GUIWndResBundleUse.instance.CostNum);
            }

            if (_m_wBackpackItem != null)
                _m_wBackpackItem.SetItemData(_m_vItemInfo, true, true);

            ALUGUICommon.setLabelTxt(wnd.txtItemMax, _m_vItemInfo.count);

            // The total icon uses the item's first icon, the same one the resource icon gets in
            // the cost branch.
            if (_m_wTotalIcon != null)
                _m_wTotalIcon.setTexture(_m_vItemInfo.itemRef.Icon(0).Value.MainId,
                    _m_vItemInfo.itemRef.Icon(0).Value.SubId);

            RefreshUseNum();
        }
    }
}
