using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the SDK login (Win_SDKLogin in ui/ui_plat of the platform resources): the list of
    /// login platforms.
    /// </summary>
    public class WCGPGUIMonoSDKLogin : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_SDKLogin"; }
        }

        public WCGPGUIMonoSDKLoginGrid loginGrid;
    }
}
