/*
 * Partial UI class on GarvaFen._AALBasicUIWndMono whose static getters return constant path and
 * name strings, with a nested [Serializable] OccupyCityInfo class.
 */
using UnityEngine;
using System;
using DG.Tweening;

namespace SLGGame
{
    public partial class GUIMonoWangchengContentionWar : GarvaFen._AALBasicUIWndMono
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
                return "Win_WangchengContentionWar";
            }
        }

        /// <summary>
        /// [Serializable] lets Unity serialize instances of this class when they appear as fields.
        /// </summary>
        [Serializable]
        public class OccupyCityInfo
        {
        }
    }
}
