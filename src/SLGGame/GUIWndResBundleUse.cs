/*
 * OpenWindow stores the resource and cost, then shows the window. While the window is shown, it
 * listens for UPDATE_ITEM_DETAILS and runs Refresh on each such message, as well as once on
 * showing. Refresh writes the title and the owned amount, picks the backpack's ResBundle items
 * whose bundle row names this resource, and fills a reused pool of lines cloned from the hidden
 * template. OnClickUse opens the batch use window for the bundle at the clicked line's index.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The resource bundles the player holds for one resource, with what he has of it and, when a
    /// cost is the reason to open it, that cost (CostNum; negative for none). A line's use button opens
    /// the batch use window for that bundle.
    /// </summary>
    public class GUIWndResBundleUse : SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>
    {
        private EnumItemType _m_eResType;
        /// <summary>
        /// Bundles picked by the last Refresh; line i shows entry i and uses it.
        /// </summary>
        private List<ItemInfo> _m_lBundles = new List<ItemInfo>();
        /// <summary>
        /// Lines cloned so far; they are reused on each Refresh and not destroyed here.
        /// </summary>
        private List<GUIMonoResBundleUseItem> _m_lItems = new List<GUIMonoResBundleUseItem>();

        public int CostNum { get; private set; }

        public GUIWndResBundleUse()
            : base(EALUIWndLayer.NORMAL)
        {
            // -1 means no cost until OpenWindow sets one.
            CostNum = -1;
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoResBundleUse.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoResBundleUse.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.setGameObjEnable(wnd.itemTemplate, false);
        }

        protected override void _onShowWnd()
        {
            // The listener is registered on show and removed on hide, so a hidden window does not
            // refresh on item changes. Refresh(null) fills the window at once, without waiting for
            // a message.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ITEM_DETAILS, Refresh);
            Refresh(null);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ITEM_DETAILS, Refresh);
        }

        /// <summary>
        /// Leaving out _costNum sets CostNum to -1, so the owned label shows the plain total.
        /// </summary>
        public void OpenWindow(EnumItemType _resType, int _costNum = -1)
        {
            _m_eResType = _resType;
            CostNum = _costNum;
            showWnd(null);
        }

        private void Refresh(object _obj)
        {
            int itemId = Singleton<ItemMgr>.instance.GetItemID(_m_eResType);
            ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage(ItemTable.ItemsByKey(itemId).NameKey));
            // With a cost, the currency manager formats the owned amount against that cost;
            // without one, the total owned goes through UintConversion.
            ALUGUICommon.setLabelTxt(wnd.txtHave, CostNum >= 0 ? Singleton<CurrencyMgr>.instance.GetStringCurrencyHaveValue(_m_eResType, CostNum) : StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(_m_eResType)));
            _m_lBundles.Clear();
            // The list is rebuilt from scratch on every refresh and keeps the backpack's order.
            foreach (ItemInfo info in Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.ResBundle))
            {
                // Each ResBundle item's bundle row is looked up by item id, and only rows whose
                // ItemType equals this resource are kept.
                if (ResBundleTable.ResBundlesByKey(info.itemRef.Id).ItemType == _m_eResType)
                {
                    _m_lBundles.Add(info);
                }
            }
            for (int i = 0; i < _m_lBundles.Count; i++)
            {
                if (i >= _m_lItems.Count)
                {
                    GUIMonoResBundleUseItem item = Object.Instantiate(wnd.itemTemplate, wnd.itemTemplate.transform.parent);
                    // A copy of i, so each button keeps its own index.
                    int index = i;
                    // The index is bound once, and OnClickUse reads _m_lBundles at click time, so
                    // after a refresh a line opens whichever bundle now sits at that index.
                    ALUGUICommon.combineBtnClick(item.btnUse, (GameObject _go) => OnClickUse(index));
                    _m_lItems.Add(item);
                }
                ALUGUICommon.setGameObjEnable(_m_lItems[i], true);
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtName, SLGLanguageSqlite.instance.GetLanguage(_m_lBundles[i].itemRef.NameKey));
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtCount, _m_lBundles[i].count);
            }
            for (int i = _m_lBundles.Count; i < _m_lItems.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(_m_lItems[i], false);
            }
        }

        private void OnClickUse(int _index)
        {
            // An index past the current list does nothing.
            if (_index < _m_lBundles.Count)
            {
                SLGBasicUIWnd<GUIWndResBundleBatchUse, GUIMonoResBundleBatchUse>.instance.OpenWnd(_m_lBundles[_index]);
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
