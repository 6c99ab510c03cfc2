/*
 * Reward details window, Win_CommRewardDetiles under ui/ui_game. It holds a root transform and a
 * backpack item template for the reward items, and keeps its close control as a GameObject rather
 * than a Button.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>The reward details window: the items given.</summary>
    public class GUIMonoCommRewardDetiles : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_CommRewardDetiles"; }
        }

        public Transform itemRoot;
        public GUIMonoBackpackItem itemTemplate;
        public GameObject btnClose;
    }
}
