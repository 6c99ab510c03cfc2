using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Window prefab Win_BuildingFuncMenu, loaded from ui/ui_game: the selected building's function menu.
    /// </summary>
    public class CityBuildGuiMonoBuildingFuncMenu : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_BuildingFuncMenu"; }
        }
    }
}
