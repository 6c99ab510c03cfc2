using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A step's drag: what is dragged, where it must be dropped, and the effects on the way.</summary>
    [Serializable]
    public class WCGGGUIMonoTutorialDragInfo
    {
        public GameObject dragGo;
        public RectTransform dragEndRect;
        public string dragBeginFunc = string.Empty;
        public string dragFunc = string.Empty;
        public string dragEndFunc = string.Empty;
        public string dragFailureFunc = string.Empty;
    }
}
