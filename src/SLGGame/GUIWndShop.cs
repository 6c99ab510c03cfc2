using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A shop of one type; the main window opens it on its merchant, diamond or general page. It lists the goods
    /// config's products as the recharge shop does.
    /// </summary>
    public class GUIWndShop : SLGBasicUIWnd<GUIWndShop, GUIMonoShop>
    {
        public GUIWndShop()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoShop.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoShop.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.setGameObjEnable(wnd.itemTemplate, false);
            _m_lItems.Clear();
        }

        private EnumShopType _m_eShopType;
        private List<GUIMonoRechargeShopItem> _m_lItems = new List<GUIMonoRechargeShopItem>();

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("ShopName_", _m_eShopType)));
            GUIWndRechargeShop.RefreshGoods(wnd.itemTemplate, _m_lItems);
        }

        public void OpenWindow(EnumShopType _shopType)
        {
            _m_eShopType = _shopType;
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
