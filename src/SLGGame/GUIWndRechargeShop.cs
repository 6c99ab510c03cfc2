using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The recharge shop: the store's products from the goods config with their prices; buying one
    /// goes through the SDK's payment, and the diamonds come from the server once it is paid.
    /// </summary>
    public class GUIWndRechargeShop : SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>
    {
        private EnumGoodsType _m_eGoodsType;
        private List<GUIMonoRechargeShopItem> _m_lItems = new List<GUIMonoRechargeShopItem>();

        public GUIWndRechargeShop()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoRechargeShop.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoRechargeShop.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.setGameObjEnable(wnd.itemTemplate, false);
        }

        protected override void _onShowWnd()
        {
            RefreshGoods();
        }

        public void OpenWindow(EnumGoodsType _type)
        {
            _m_eGoodsType = _type;
            showWnd(null);
        }

        private void RefreshGoods()
        {
            List<WCGPHPGameGoodsInfoConfig> goods = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.goodsInfoCfgList;
            int count = null == goods ? 0 : goods.Count;
            for (int i = 0; i < count; i++)
            {
                if (i >= _m_lItems.Count)
                {
                    GUIMonoRechargeShopItem item = Object.Instantiate(wnd.itemTemplate, wnd.itemTemplate.transform.parent);
                    int index = i;
                    ALUGUICommon.combineBtnClick(item.btnBuy, (GameObject _go) => OnClickBuy(index));
                    _m_lItems.Add(item);
                }
                ALUGUICommon.setGameObjEnable(_m_lItems[i], true);
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtName, goods[i].getName());
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtNum, goods[i].getShowNum());
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtPrice, goods[i].getShowPrice());
            }
            for (int i = count; i < _m_lItems.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(_m_lItems[i], false);
            }
        }

        private void OnClickBuy(int _index)
        {
            List<WCGPHPGameGoodsInfoConfig> goods = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.goodsInfoCfgList;
            if (null == goods || _index >= goods.Count)
            {
                return;
            }
            WCGPHPGameGoodsInfoConfig info = goods[_index];
            WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(info.recharge_price, info.getShowNum(), info.game_goods_id.ToString(), info.getName(), info.sdkGoodsId, string.Empty, BuyCallBack);
        }

        private void BuyCallBack(bool _isPaid)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_isPaid ? "PaySuccess" : "PayFail"));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
