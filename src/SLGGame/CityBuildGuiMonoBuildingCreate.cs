using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Window prefab Win_BuildingCreate, loaded from ui/ui_game: placing a new building in the city.
    /// </summary>
    public class CityBuildGuiMonoBuildingCreate : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_BuildingCreate"; }
        }
    }
}
