using UnityEngine;

namespace SLGGame
{
    /// <summary>The movement mask window: a dark cover and the focus frame over the free area.</summary>
    public class WCGGGUIMonoMovementMask : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_MovementMask"; }
        }

        public RectTransform focusRect;
    }
}
