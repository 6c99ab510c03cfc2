using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the two-button popup (Win_Mes_TwoBtn in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGPGUIMonoMesItem_TwoBtn : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_Mes_TwoBtn"; }
        }

        public Text txtMes;
        public Button btnLeft;
        public Text txtLeft;
        public Button btnRight;
        public Text txtRight;
    }
}
