using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The function menu over the city's selected building, shown and hidden by the city build manager.
    /// </summary>
    public class CityBuildGuiWndBuildingFuncMenu : SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>
    {
        public CityBuildGuiWndBuildingFuncMenu()
            : base(EALUIWndLayer.BACKGROUND)
        {
        }

        protected override string _monoAssetPath { get { return CityBuildGuiMonoBuildingFuncMenu.assetPath; } }
        protected override string _monoObjName { get { return CityBuildGuiMonoBuildingFuncMenu.objName; } }
    }
}
