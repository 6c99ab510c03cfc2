using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Placing a new building in the city; isTutorial is set while a tutorial step drives it.
    /// </summary>
    public class CityBuildGuiWndBuildingCreate : SLGBasicUIWnd<CityBuildGuiWndBuildingCreate, CityBuildGuiMonoBuildingCreate>
    {
        public bool isTutorial;

        public CityBuildGuiWndBuildingCreate()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return CityBuildGuiMonoBuildingCreate.assetPath; } }
        protected override string _monoObjName { get { return CityBuildGuiMonoBuildingCreate.objName; } }
    }
}
