using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Window prefab shown while a login is on its way (Win_SDKLogining in ui/ui_plat of the platform
    /// resources).
    /// </summary>
    public class WCGPGUIMonoSDKLogining : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_SDKLogining"; }
        }
    }
}
