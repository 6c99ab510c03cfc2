using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>A scrolled list of task rows made from a row template.</summary>
    public class GUIMonoTaskListNewContainer : GarvaFen._AALBasicUIWndMono
    {
        public ScrollRect scrollRect;
        public Transform content;
        public GUIMonoTaskListNewItem itemTemplate;
    }
}
