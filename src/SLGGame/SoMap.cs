using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A main city terrain asset: where its bundle and object are.
    /// </summary>
    public class SoMap : ScriptableObject
    {
        public static string GetAssetPath(int _mainId)
        {
            return "map/citymap_" + _mainId + ".unity3d";
        }

        public static string GetObjName(int _mainId)
        {
            return "CityMap_" + _mainId;
        }
    }
}
