/*
 * Hosts the notice-layer SDK login window and owns one child grid of login platforms. The grid
 * wrapper is built from the prefab's loginGrid once the window finishes init. The window's show,
 * reset and discard hooks are then forwarded to it, and each show rebuilds the grid from current
 * platform data.
 */
using UnityEngine;

namespace SLGGame
{
public partial class WCGPGUIWndSDKLogin : SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>
{
    /************************************************************************/
    /* PUBLIC                                                               */
    /************************************************************************/
    public WCGPGUIWndSDKLogin()
        : base (EALUIWndLayer.NOTICE)
    {
    }


    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/
    protected override string _monoAssetPath 
    {
        get { return WCGPGUIMonoSDKLogin.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoSDKLogin.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return LANRARIAPlatResCore.instance; }
    }

    protected override void _onDiscard()
    {
        // Discards the child grid and drops the reference, so a later discard or show sees null.
        if(null != _m_wSDKLoginGrid)
        {
            _m_wSDKLoginGrid.discard();
        }
        _m_wSDKLoginGrid = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if(null != _m_wSDKLoginGrid)
        {
            _m_wSDKLoginGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if(null != _m_wSDKLoginGrid)
        {
            // The grid is shown first and the refresh re-reads the platform list, so changes made
            // while the window was hidden appear.
            _m_wSDKLoginGrid.showWnd();
            _m_wSDKLoginGrid.refreshSDKLoginGrid();
        }
    }

    protected override void _onWndInitDone()
    {
        // Without a window object the grid is never created, and every forwarding hook becomes a
        // no-op.
        if(null == wnd)
        {
            return;
        }

        _m_wSDKLoginGrid = new WCGPGUIWndSDKLoginGrid(wnd.loginGrid);
    }

}
}
