/*
 * Shows the recharge gift window on the normal layer and fills a gift grid from server data. Every
 * show requests server info, and it also requests the gift list when nothing is cached. The list
 * arrives through RefreshData, which caches it and fills the grid. Hiding drops the cache, so the
 * next show requests the list again. The grid wrapper is created in _onWndInitDone, and reset,
 * hide and discard are passed on to it. The click object's visibility follows
 * RechargeGiftMgr.isShowClickGo on show and on RefreshClickGo.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;


using GarvaFen;
using GC2GS;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
	//GuiWndRechargeGift
	public partial class GuiWndRechargeGift:SLGBasicUIWnd<GuiWndRechargeGift,GuiMonoRechargeGift> 
	{
		public GuiWndRechargeGift():
        base(EALUIWndLayer.NORMAL)
        {
        }

//----------------------------------------------------------------
//***Propertycode [protected] override  _monoAssetPath:		        String.

        protected override String _monoAssetPath
	{
		get
		{
                // Asset path and object name both come from the mono type.
                return GuiMonoRechargeGift.assetPath;
		}
	}
//***Propertycode [protected] override  _monoObjName:		        String.

        protected override String _monoObjName
	{
		get
		{
                return GuiMonoRechargeGift.objName;
		}
	}
//----------------------------------------------------------------
//***Property [protected] override  _resourceCore: ALResourceCore.

        protected override ALResourceCore _resourceCore
	{
		get
		{
                return SLGGameResModule.instance;
		}
	}
//----------------------------------------------------------------
//***function [protected] override _onDiscard(): void.

		protected override void _onDiscard()
        {
            // The grid is nulled after discard, so the null checks in the other handlers skip it
            // afterwards.
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.discard();
            }
            rechargeGiftGird = null;
        }

//----------------------------------------------------------------
//***function [protected] override _onHideWnd(): void.

		protected override void _onHideWnd()
        {
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.hideWnd();
            }
            // Dropping the cached list forces _onShowWnd to request a fresh gift list the next
            // time the window opens.
            gifts = null;
        }

//----------------------------------------------------------------
//***function [protected] override _onReset(): void.

		protected override void _onReset()
        {
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.resetWnd();
            }
        }

//----------------------------------------------------------------
//***function [protected] override _onShowWnd(): void.

		protected override void _onShowWnd()
        {
            // Server info is requested on every show, whether or not gifts are cached.
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_013_GetServerInfo());
            // A null or empty list sends the gift-list request and leaves the grid untouched until
            // RefreshData delivers data; a non-empty cache fills the grid immediately.
            if (gifts == null || gifts.Count == 0)
            {
                WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_001_GiftInfoList());
            }
            else
            {
                if (rechargeGiftGird != null)
                {
                    rechargeGiftGird.showWnd();
                    rechargeGiftGird.InitData(gifts);
                }
            }
            ALUGUICommon.setGameObjEnable(wnd.clickGo, Singleton<RechargeGiftMgr>.instance.isShowClickGo);
        }

//----------------------------------------------------------------
//***function [protected] override _onWndInitDone(): void.

		protected override void _onWndInitDone()
        {
            // Without a mono no grid is created, so every grid call elsewhere is skipped by its
            // null check.
            if(null == wnd) {
                return;
            }
            rechargeGiftGird = new GuiWndRechargeGiftGrid(wnd.grid);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
        }

//----------------------------------------------------------------
//***function [private] OnClickCloseBtn():						void.
//***argu:   GameObject _go

		private void OnClickCloseBtn( GameObject _go)
		{
            OnReturn();
		}

//----------------------------------------------------------------
//***function [public] RefreshData():						    void.
//***argu:   List<GC2GS_GiftInfo> _gifts

		public void RefreshData( List<GC2GS_GiftInfo> _gifts)
		{
            // The list is cached even when no grid exists, so a later show can use it without
            // sending a request.
            gifts = _gifts;
            if (rechargeGiftGird != null)
            {
                rechargeGiftGird.showWnd();
                rechargeGiftGird.InitData(gifts);
            }
		}

//----------------------------------------------------------------
//***function [public] RefreshClickGo():						void.

		public void RefreshClickGo()
		{
            ALUGUICommon.setGameObjEnable(wnd.clickGo, Singleton<RechargeGiftMgr>.instance.isShowClickGo);
		}
	}
}
