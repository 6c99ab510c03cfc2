/*
 * Fills the SDK login window's grid with one item per login platform. _m_lItemList tracks the item
 * windows: it is created at init, emptied on reset and dropped on discard. refreshSDKLoginGrid
 * reads the platform list from the WCGSDKDataMgr singleton and reuses existing items by index.
 * When there are more platforms than items it adds new ones via addItemWnd. It shows and refreshes
 * each item in use and hides leftover items instead of removing them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
public partial class WCGPGUIWndSDKLoginGrid : _AWCGPGUIBasicSubWndContainer<WCGPGUIMonoSDKLoginGridItem, WCGPGUIMonoSDKLoginGrid, WCGPGUIWndSDKLoginGridItem>
{
    /************************************************************************/
    /* CTOR                                                                 */
    /************************************************************************/
    public WCGPGUIWndSDKLoginGrid(WCGPGUIMonoSDKLoginGrid _containerMono)
        : base(_containerMono)
    {
    
    }

    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/
    
    protected override WCGPGUIWndSDKLoginGridItem _createItemWnd(WCGPGUIMonoSDKLoginGridItem _itemMono)
    {
        return new WCGPGUIWndSDKLoginGridItem(_itemMono);
    }

    // 覆盖此方法, 卸载当前界面时的处理
    protected override void _onDiscard()
    {
        _m_lItemList = null;
    }


    // 覆盖此方法, 隐藏当前界面时的处理
    protected override void _onHideWnd()
    {
    }

    // 覆盖此方法, 重置当前界面时的处理
    protected override void _onReset()
    {
        // Only the tracking list is cleared, so the next refresh creates fresh item windows
        // through addItemWnd.
        if(this._m_lItemList != null) { this._m_lItemList.Clear(); }
    }

    // 覆盖此方法, 显示当前界面时的处理
    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        // refreshSDKLoginGrid indexes this list, so it must exist before the first refresh.
        _m_lItemList = new List<WCGPGUIWndSDKLoginGridItem>();
    }

    /************************************************************************/
    /* 刷新登录平台grid                                                           */
    /************************************************************************/
    public void refreshSDKLoginGrid()
    {
        List<WCGSDKLoginPlatformInfo> loginPlatformInfoList = LANRARIASingleton<WCGSDKDataMgr>.instance.sdkLoginPlatformList;
        Debug.Log("Rowan-----sdk-打开SDK登录界面 loginPlatformInfoList.count = " + loginPlatformInfoList.Count);

        int idx = 0;
        WCGPGUIWndSDKLoginGridItem curLoginItem = null;
        WCGSDKLoginPlatformInfo curLoginInfo = null;

        // 更新/增加 登录平台Item
        for (idx = 0; idx < loginPlatformInfoList.Count; ++idx)
        {
            curLoginInfo = loginPlatformInfoList[idx];

            // With 3 tracked items and 5 platforms, indexes 3 and 4 create new items and 0–2 are
            // reused.
            if (idx >= this._m_lItemList.Count)
            {
                curLoginItem = this.addItemWnd();
                if (null == curLoginItem)
                {
                    // If no item could be created, that platform gets no entry this pass.
                    continue;
                }

                this._m_lItemList.Add(curLoginItem);
            }
            else
            {
                curLoginItem = this._m_lItemList[idx];
            }

            curLoginItem.showWnd();
            curLoginItem.refreshItem(curLoginInfo);
        }

        // 多余的Item需要隐藏
        for (idx = loginPlatformInfoList.Count; idx < this._m_lItemList.Count; ++idx)
        {
            this._m_lItemList[idx].hideWnd();
        }

    }
}
}
