using UnityEngine;

namespace SLGGame
{
    /// <summary>A building of the main city as shown: its object and the building it shows.</summary>
    public class CityBuildingView
    {
        public GameObject go;
        public BaseBuildingModel model;

        public CityBuildingView(GameObject _go, BaseBuildingModel _model)
        {
            go = _go;
            model = _model;
        }
    }
}
