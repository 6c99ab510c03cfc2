/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono exposing the asset path "ui/ui_game" and object
 * name "Win_InputCoordinates" statically.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoInputCoordinates : GarvaFen._AALBasicUIWndMono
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
                return "Win_InputCoordinates";
            }
        }
    }
}
