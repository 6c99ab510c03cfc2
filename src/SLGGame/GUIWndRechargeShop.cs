/*
 * Lists the products from the goods config and starts payments for them. Each showing rebuilds the
 * lines through the static RefreshGoods, which the shop window also calls with its own template
 * and line list. Lines are cloned from the hidden template when needed and kept for reuse, and
 * extra lines are hidden. Each buy button passes its line index to OnClickBuy, which reads the
 * config again and calls the SDK pay manager. The pay callback only shows a tip.
 */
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
        /// <summary>
        /// Lines cloned so far, kept across showings; line i shows goods entry i.
        /// </summary>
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
            // The template stays hidden; only its clones are shown.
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
            RefreshGoods(wnd.itemTemplate, _m_lItems);
        }

        /// <summary>The goods config's products, a line each (lines made from _template as needed); a line's buy button buys it.</summary>
        public static void RefreshGoods(GUIMonoRechargeShopItem _template, List<GUIMonoRechargeShopItem> _items)
        {
            List<WCGPHPGameGoodsInfoConfig> goods = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.goodsInfoCfgList;
            // A null config list counts as empty, which hides every line.
            int count = null == goods ? 0 : goods.Count;
            for (int i = 0; i < count; i++)
            {
                if (i >= _items.Count)
                {
                    // Cloned under the template's parent so the new line joins the same layout.
                    GUIMonoRechargeShopItem item = Object.Instantiate(_template, _template.transform.parent);
                    // A fresh copy of i for each line, so every lambda keeps its own index and not
                    // the loop variable's final value.
                    int index = i;
                    // The button is bound only when the line is created. A reused line keeps its
                    // index, and the goods at that index are read again at click time.
                    ALUGUICommon.combineBtnClick(item.btnBuy, (GameObject _go) => OnClickBuy(index));
                    _items.Add(item);
                }
                ALUGUICommon.setGameObjEnable(_items[i], true);
                ALUGUICommon.setLabelTxt(_items[i].txtName, goods[i].getName());
                ALUGUICommon.setLabelTxt(_items[i].txtNum, goods[i].getShowNum());
                ALUGUICommon.setLabelTxt(_items[i].txtPrice, goods[i].getShowPrice());
            }
            for (int i = count; i < _items.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(_items[i], false);
            }
        }

        private static void OnClickBuy(int _index)
        {
            List<WCGPHPGameGoodsInfoConfig> goods = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.goodsInfoCfgList;
            // The config may have changed since the line was bound; an index past its end does
            // nothing.
            if (null == goods || _index >= goods.Count)
            {
                return;
            }
            WCGPHPGameGoodsInfoConfig info = goods[_index];
            // Passes the product's config fields and BuyCallBack to the pay manager's buy call.
            WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(info.recharge_price, info.getShowNum(), info.game_goods_id.ToString(), info.getName(), info.sdkGoodsId, string.Empty, BuyCallBack);
        }

        private static void BuyCallBack(bool _isPaid)
        {
            // Shows the localized PaySuccess or PayFail text; nothing else changes here.
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_isPaid ? "PaySuccess" : "PayFail"));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
