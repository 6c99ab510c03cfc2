/*
 * UI class on GarvaFen._AALBasicUIWndMono whose static getters return its asset path and the
 * object name "Win_BuildingTreasure".
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBuildingTreasure : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Constant getter, so every call returns the same "ui/ui_game" string.
        /// </summary>
        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_BuildingTreasure";
            }
        }
    }


}
