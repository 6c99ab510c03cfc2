/*
 * Shows a notice-layer window loaded through LANRARIAPlatResCore whose only job is to display the
 * current SDK initialization status text. All lifecycle hooks are empty, and callers update the
 * text through refreshSDKInitTip.
 */
using UnityEngine;

namespace SLGGame
{
/// <summary>
/// Sits on the NOTICE layer, as do the account grid and SDK login windows.
/// </summary>
public class WCGPGUIWndSDKInit : SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>
{
    /************************************************************************/
    /* PUBLIC                                                               */
    /************************************************************************/
    public WCGPGUIWndSDKInit()
        : base (EALUIWndLayer.NOTICE)
    {
    }

    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/
    protected override string _monoAssetPath 
    {
        get { return WCGPGUIMonoSDKInit.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoSDKInit.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return LANRARIAPlatResCore.instance; }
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

    protected override void _onWndInitDone()
    {
    }

    /************************************************************************/
    /* 刷新当前SDK状态文本                                                        */
    /************************************************************************/
    public void refreshSDKInitTip(string _tip)
    {
        // Calls made before the window has loaded are ignored rather than queued, so a tip passed
        // then is lost.
        if(null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSDKInitTip, _tip);
    }

}
}
