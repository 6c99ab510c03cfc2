/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono whose static getters return constant path and
 * name strings, with a nested partial [Serializable] MiniMapDetailInfo class.
 */
using UnityEngine;
using System;
using DG.Tweening;

namespace SLGGame
{
    public partial class GUIMonoMiniMap : GarvaFen._AALBasicUIWndMono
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
                return "Win_MiniMap";
            }
        }

        [Serializable]
        public partial class MiniMapDetailInfo
        {

        }
    }
}
