/*
 * Shows a top-layer resource-download progress window loaded through LANRARIAPlatResCore. Callers
 * push progress with setProcess and status text with setLoadingTxt, and each setter returns
 * without effect until the window object exists. Once the prefab loads successfully, the game
 * object is renamed to UIName, and UINameId is that name's hash code. The class is marked
 * obsolete, so every use raises a compiler warning.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
[System.Obsolete("废弃, 进度条用WCGPGUIWndLoadingBk代替")]
public class PWndGameResDownloading : SLGBasicUIWnd<PWndGameResDownloading, WCGPGUIMonoLoadingBk>
{
    /************************************************************************/
    /* CTOR                                                                 */
    /************************************************************************/
    public PWndGameResDownloading()
        : base(EALUIWndLayer.TOP)
    {
    }

    /************************************************************************/
    /* PROTECTED                                                            */
    /************************************************************************/
    protected override string _monoAssetPath { get { return WCGPGUIMonoLoadingBk.assetPath; } }
    protected override string _monoObjName { get { return WCGPGUIMonoLoadingBk.objName; } }
    protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }
    
    protected override void _onShowWnd()
    {
    }
    
    protected override void _onHideWnd()
    {
    }
    
    protected override void _onReset()
    {
    }
    
    protected override void _onDiscard()
    {
    }
    
    protected override void _onWndInitDone()
    {
    }
    
    protected override void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
    {
        // The base handler runs first, and the rename happens only when loading succeeded.
        base._loadUIDelegate(_isSuc, _assetObj);

        // 修改 GameObj 名字, 以便确保在场景中的唯一性.......
        if (_isSuc)
            getGameObj().name = UIName;
    }

    public void setProcess(float _process)
    {
        if (null == wnd) { return; }
        // Moves the slider only and leaves the progress label unchanged; the overload below also
        // sets the label.
        ALUGUICommon.setSliderScale(wnd.sldProgress, _process);
    }

    public void setProcess(float _process, string _txt)
    {
        if (null == wnd) { return; }
        ALUGUICommon.setSliderScale(wnd.sldProgress, _process);    
        ALUGUICommon.setLabelTxt(wnd.txtProgress, _txt);
    }

    public void setLoadingTxt(string _txt)
    {
        if (null == wnd) { return; }
        ALUGUICommon.setLabelTxt(wnd.txtLoadingTxt, _txt);
    }
    
    public override string UIName { get { return "PWndGameResDownloading"; } }
    /// <summary>
    /// Derived from UIName, so renaming the window changes this id too.
    /// </summary>
    public override int UINameId { get { return UIName.GetHashCode(); } }
}
}
