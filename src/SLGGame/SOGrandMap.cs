using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One grand map block asset: the tiles that differ from plain ground.
    /// </summary>
    public class SOGrandMap : ScriptableObject
    {
        public List<GroundMapRefObj> pointList = new List<GroundMapRefObj>();

        public static string GetAssetPath(int _mainId)
        {
            return "map/grandmap_" + _mainId + ".unity3d";
        }

        public static string GetObjName(int _mainId)
        {
            return "GrandMap_" + _mainId;
        }
    }
}
