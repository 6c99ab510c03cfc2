using UnityEngine;

namespace SLGGame
{
    public partial class WCGGUISceneMain
    {
        /// <summary>The main city's and the world map's scene roots, found by name when needed.</summary>
        private GameObject mainCityRoot;
        private GameObject mapRoot;
    }
}
