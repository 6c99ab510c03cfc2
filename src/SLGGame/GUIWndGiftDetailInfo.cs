/*
 * Shows a popup listing the contents of a gift bundle. OpenWindow looks up the gift by id, stores
 * its localized name and reward row, then shows the window. Showing calls RefreshGift, which turns
 * each reward entry into an ItemReward and passes the list to the receive grid, so OpenWindow must
 * run before the window is shown.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using GameFramework;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndGiftDetailInfo : SLGBasicUIWnd<GUIWndGiftDetailInfo, GUIMonoGiftDetailInfo>
    {
	    public GUIWndGiftDetailInfo() : base(EALUIWndLayer.ADDITION)
	    {
	    }

	    protected override string _monoAssetPath {get { return GUIMonoGiftDetailInfo.assetPath; }}
        protected override string _monoObjName { get { return GUIMonoGiftDetailInfo.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        private string _m_lName;
        private Reward _m_vReward;
        /// <summary>
        /// Created only when the mono has an item grid, so refresh, reset and discard all skip it
        /// otherwise.
        /// </summary>
        private GUIWndItemReceiveGrid _m_vRecGrid;

        protected override void _onWndInitDone()
        {
            if (null != wnd.itemRecGrid)
            {
                _m_vRecGrid = new GUIWndItemReceiveGrid(wnd.itemRecGrid);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            RefreshGift();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_vRecGrid != null)
            {
                _m_vRecGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_vRecGrid != null)
            {
                _m_vRecGrid.discard();
                _m_vRecGrid = null;
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void RefreshGift()
        {
	        ALUGUICommon.setLabelTxt(wnd.txtTitle, _m_lName);
	        List<ItemReward> items = new List<ItemReward>();
	        for (int i = 0; i < _m_vReward.RewardItemLength; ++i)
	        {
		        // Each count is the midpoint of the entry's range using integer division, so min 1
		        // and max 4 give 2.
		        int num = (_m_vReward.RewardItem(i).Value.ItemNumMin + _m_vReward.RewardItem(i).Value.ItemNumMax) / 2;
		        ItemReward itemReward = new ItemReward(_m_vReward.RewardItem(i).Value.ItemList, num);
		        items.Add(itemReward);
	        }

			if (_m_vRecGrid != null)
			{
				_m_vRecGrid.SetItemList(items, true, true);
				_m_vRecGrid.moveToTop ();
			}
        }

        /// <summary>
        /// The same id keys both the item table, which gives the name, and the gift bundle table,
        /// whose RewardId selects the reward row.
        /// </summary>
        public void OpenWindow(int _giftId)
        {
            Item itemDataById = ItemTable.ItemsByKey(_giftId);
            GiftBundle gb = GiftBundleTable.GiftBundlesByKey(_giftId);
            _m_lName = SLGLanguageSqlite.instance.GetLanguage(itemDataById.NameKey);
            _m_vReward = RewardTable.RewardsByKey(gb.RewardId);
            showWnd();
        }
    }
}
