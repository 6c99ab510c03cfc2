using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>A chest slot of the daily activity bar.</summary>
    public class GUIMonoTaskBoxItem : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnBox;
        public GameObject goLocked;
        public GameObject goReach;
        public GameObject goOpen;
        public Text txtValue;
    }
}
