using UnityEngine;

namespace SLGGame
{
    /// <summary>The bubbles over the main city's buildings (harvest, done, help).</summary>
    public class BuildingBubbleMgr : Singleton<BuildingBubbleMgr>
    {
        private static GameObject _g_goRoot;

        /// <summary>The root the bubbles hang under; shown only in the main city.</summary>
        public static GameObject buildingRoot
        {
            get
            {
                if (null == _g_goRoot)
                {
                    _g_goRoot = GarvaFen.ALCommon.GetObjectByName("BuildingBubbleRoot");
                }
                return _g_goRoot;
            }
        }

        /// <summary>A tapped bubble selects its building.</summary>
        public void OnClickBuildingBubble(GameObject _go)
        {
            if (null == _go)
            {
                return;
            }
            Transform building = _go.transform.parent;
            CityBuildMgr.instance.OnClickBuilding(null == building ? _go : building.gameObject);
        }
    }
}
