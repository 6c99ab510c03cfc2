using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the version labels (Win_Version in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGPGUIMonoVersion : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_Version"; }
        }

        public Text txtClientVersion;
        public Text txtServerVersion;
        public Text txtAssetsVersion;
    }
}
