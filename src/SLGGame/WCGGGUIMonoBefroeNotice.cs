using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the pre-login notice (Win_BeforeNotice in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGGGUIMonoBefroeNotice : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_BeforeNotice"; }
        }

        public Text txtTitle;
        public Text txtSubject;
        public Text txtContent;
        public Button btnClose;
    }
}
