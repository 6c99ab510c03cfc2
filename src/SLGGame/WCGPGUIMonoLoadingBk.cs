using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the start's loading screen (Win_LoadingBk in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGPGUIMonoLoadingBk : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_LoadingBk"; }
        }

        public GameObject goProgress;
        public Slider sldProgress;
        public Text txtProgress;
        public Text txtLoadingTxt;
    }
}
