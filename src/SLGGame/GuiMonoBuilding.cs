using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab Win_Building, loaded from ui/ui_game: a city building's upgrade.
    /// </summary>
    public class GuiMonoBuilding : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_Building"; }
        }

        public Button btnClose;
    }
}
