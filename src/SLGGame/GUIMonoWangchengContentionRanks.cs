/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono exposing constant path and name strings and
 * fixing rewardLimit in its constructor.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoWangchengContentionRanks : GarvaFen._AALBasicUIWndMono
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
                return "Win_WangchengContentionRanks";
            }
        }

        /// <summary>
        /// Every instance starts with rewardLimit set to 5; later code may still change it.
        /// </summary>
        public GUIMonoWangchengContentionRanks()
        {
            rewardLimit = 5;
        }
    }
}
