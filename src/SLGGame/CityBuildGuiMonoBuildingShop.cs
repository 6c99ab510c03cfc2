using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab Win_BuildingShop, loaded from ui/ui_game: the city's building shop.
    /// </summary>
    public class CityBuildGuiMonoBuildingShop : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_BuildingShop"; }
        }

        public Button btnClose;
        public Text txtName;
    }
}
