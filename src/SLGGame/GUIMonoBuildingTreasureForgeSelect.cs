/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono whose static getters return constant path and
 * name strings.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoBuildingTreasureForgeSelect : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        /// <summary>
        /// Gives "Win_" followed by the class name without its GUIMono prefix.
        /// </summary>
        public static string objName
        {
            get
            {
                return "Win_BuildingTreasureForgeSelect";
            }
        }
    }


}
