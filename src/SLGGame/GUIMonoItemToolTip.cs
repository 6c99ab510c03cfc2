/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono exposing a constant asset path and object name
 * through static getters.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoItemToolTip : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        /// <summary>
        /// Unlike most classes here, this name does not follow the class name.
        /// </summary>
        public static string objName
        {
            get
            {
                return "Win_GeneralItemTip";
            }
        }
    }
}
