/*
 * UI class on GarvaFen._AALBasicUIWndMono exposing a fixed asset path and the object name
 * "Win_BuildingTreasureForge" through static getters.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBuildingTreasureForge : GarvaFen._AALBasicUIWndMono
    {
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
                return "Win_BuildingTreasureForge";
            }
        }
    }
}
