using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the SDK start-up status (Win_SDKInit in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGPGUIMonoSDKInit : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_SDKInit"; }
        }

        public Text txtSDKInitTip;
    }
}
