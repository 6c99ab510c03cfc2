/*
 * Declares a top-layer window shown during SDK login. Every lifecycle hook is empty, so it only
 * supplies the prefab path, object name and resource core to the base window, and callers just
 * show or hide it.
 */
namespace SLGGame
{
/// <summary>
/// Uses the TOP layer, while the SDK init and login windows use NOTICE.
/// </summary>
public class WCGPGUIWndSDKLogining : SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>
{
    /************************************************************************/
    /* PUBLIC                                                               */
    /************************************************************************/
    public WCGPGUIWndSDKLogining()
        : base (EALUIWndLayer.TOP)
    {
    }

    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/
    protected override string _monoAssetPath 
    {
        get { return WCGPGUIMonoSDKLogining.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoSDKLogining.objName; }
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


}
}
