/*
 * Three version labels on the top layer, each set by its own setter. A setter writes only when the
 * window's mono exists. A value set before the window has loaded is dropped, not kept for later as
 * the loading screen does.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The client, server and resource version labels in a corner of the start.
    /// </summary>
    public class WCGPGUIWndVersion : SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>
    {
        public WCGPGUIWndVersion()
            : base(EALUIWndLayer.TOP)
        {
        }

        protected override string _monoAssetPath { get { return WCGPGUIMonoVersion.assetPath; } }
        protected override string _monoObjName { get { return WCGPGUIMonoVersion.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }

        public void setClientVersion(string _version)
        {
            // No copy is stored, so call again once the window is shown if it wasn't loaded yet.
            if (null != wnd)
            {
                ALUGUICommon.setLabelTxt(wnd.txtClientVersion, _version);
            }
        }

        public void setServerVersion(string _version)
        {
            if (null != wnd)
            {
                ALUGUICommon.setLabelTxt(wnd.txtServerVersion, _version);
            }
        }

        public void setAssetsVersion(string _version)
        {
            if (null != wnd)
            {
                ALUGUICommon.setLabelTxt(wnd.txtAssetsVersion, _version);
            }
        }
    }
}
