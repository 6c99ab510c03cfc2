/*
 * UI class on GarvaFen._AALBasicUIWndMono exposing the asset path "ui/ui_game" and object name
 * "Win_WorldGridInfo" statically.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoWorldGridInfo : GarvaFen._AALBasicUIWndMono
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
                return "Win_WorldGridInfo";
            }
        }
    }
}
