using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the one-button popup (Win_Mes_OneBtn in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGPGUIMonoMesItem_OneBtn : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_Mes_OneBtn"; }
        }

        public Text txtMes;
        public Button btnConfirm;
        public Text txtConfirm;
    }
}
