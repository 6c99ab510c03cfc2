/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono whose static getters return the asset path
 * "ui/ui_game" and object name "Win_ResourceViewInfo".
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoResourceViewInfo : GarvaFen._AALBasicUIWndMono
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
                return "Win_ResourceViewInfo";
            }
        }
    }
}
