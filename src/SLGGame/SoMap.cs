using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A main city terrain asset: its size and the blocked tiles.
    /// </summary>
    public class SoMap : ScriptableObject
    {
        public int width;
        public int height;
        public List<Vector2> blockList = new List<Vector2>();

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
