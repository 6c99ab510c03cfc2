/*
 * Lists saved accounts in a notice-layer grid window reached through a single static instance.
 * setAccountList stores the account list and sets the grid's item count from it. The base grid
 * then calls _refreshItemwnd for each index, which writes that account's userName, or "--" when
 * the index is past the list. After init the account-operation button is wired to
 * triggerAccountOp, and triggerSelectAccount is public for other code to raise. Both triggers
 * forward to callbacks that callers assign through onSelectAccount and onAccountOp, and do nothing
 * while none is set.
 */
using System.Collections.Generic;
using System;
using GarvaFen;

namespace SLGGame
{
public partial class WCGPGUIWndAcountGrid : _AALUGUIBasicGridWnd<WCGPGUIMonoAcountGridItem, WCGPGUIMonoAcountGrid, WCGPGUIWndAcountGridItem>
{
    /************************************************************************/
    /* CTOR                                                                 */
    /************************************************************************/
    protected WCGPGUIWndAcountGrid()
        : base(GarvaFen.EALUIWndLayer.NOTICE)
    {
        // Starts with no callbacks and no list; setAccountList and the callback setters fill them.
        _m_dOnSelectAccount = null;
        _m_dOnAccountOp = null;
        _m_lAcountList = null;
    }

    /************************************************************************/
    /* PUBLIC                                                               */
    /************************************************************************/
    static WCGPGUIWndAcountGrid() 
    {
        // Created eagerly when the type is first used; the null check in instance only recreates
        // it if _g_instance is later set to null.
        _g_instance = new WCGPGUIWndAcountGrid();
    }
	
    // 单例
    public static WCGPGUIWndAcountGrid instance
    { 
        get 
        {
            if(null == _g_instance)
            {
                _g_instance = new WCGPGUIWndAcountGrid();
            }
            return _g_instance;
        }
    }
	
    // 选中账号回调
    public System.Action<string> onSelectAccount { get { return _m_dOnSelectAccount; } set { _m_dOnSelectAccount = value; } }
    // 账号操作回调
    public System.Action onAccountOp { get { return _m_dOnAccountOp; } set { _m_dOnAccountOp = value; } }

    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/
    protected override string _monoAssetPath 
    {
        get { return WCGPGUIMonoAcountGrid.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoAcountGrid.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return LANRARIAPlatResCore.instance; }
    }

    protected override WCGPGUIWndAcountGridItem _createItemWnd(WCGPGUIMonoAcountGridItem _itemMono)
    {
        return new WCGPGUIWndAcountGridItem(_itemMono);
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onAfterOpen()
    {	
    }

    protected override void _onWndInitDone()
    {
        // Wired once after the prefab loads. The click handler reads _m_dOnAccountOp at click
        // time, so a callback assigned later still runs.
        ALUGUICommon.combineBtnClick(wnd.btnAccountOp, _go => triggerAccountOp());
    }

    protected override void _refreshItemwnd(WCGPGUIWndAcountGridItem _itemMono, int _itemIdx)
    {
        // Indexes past the list show "--" instead of reading out of range.
        if(_itemIdx >= _m_lAcountList.Count)
        {
            _itemMono.setAccount("--");
            return;
        }

        string account = _m_lAcountList[_itemIdx].userName;
        _itemMono.setAccount(account);
    }

    /************************************************************************/
    /* 设置账号信息                                                               */
    /************************************************************************/
    public void setAccountList(List<LANRARIAAccountInfo> _acountList)
    {
        // Keeps a reference to the caller's list, not a copy, so later edits to it show on the
        // next refresh.
        _m_lAcountList = _acountList;

        if(null == _m_lAcountList)
        {
            // A null list yields an empty grid.
            setItemCount(0);
        }
        else
        {
            setItemCount(_m_lAcountList.Count);
        }
    }

    /************************************************************************/
    /* 执行 _m_dOnSelectAccount, _m_dOnAccountOp回调                              */
    /************************************************************************/
    public void triggerSelectAccount(string _account)
    {
        // With no callback set, the selection is dropped.
        if(null == _m_dOnSelectAccount)
        {
            return;
        }
        _m_dOnSelectAccount.Invoke(_account);
    }

    public void triggerAccountOp()
    {
        if(null == _m_dOnAccountOp)
        {
            return;
        }
        _m_dOnAccountOp.Invoke();
    }

}
}
