using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>One task row: its text and progress, go and claim buttons.</summary>
    public class GUIMonoTaskListNewItem : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnSelect;
        public GameObject goSelect;
        public Text txtName;
        public Text txtProgress;
        public Slider sldProgress;
        public GameObject btnGo;
        public GameObject btnReceive;
        public GameObject goFinish;
        public GameObject goRed;
    }
}
