/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono whose static getters return fixed asset-path and
 * object-name strings, with a nested [Serializable] RewardItem class.
 */
using UnityEngine;
using System;

namespace SLGGame
{
    public partial class GUIMonoBestow : GarvaFen._AALBasicUIWndMono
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
                return "Win_Bestow";
            }
        }

        [Serializable]
        public class RewardItem
        {
        }
    }
}
