/*
 * Names the task list prefab and holds both tabs' widgets: tab toggles with their panels and red
 * dots, recommended and claimable task rows, a row template and one container per tab, category
 * objects, a reward area, and the daily tab's chest slots, activity label, progress slider and
 * reset time label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>The task list window: the story tab (suggested, claimable, by category) and the daily tab.</summary>
    public class GUIMonoTaskListNew : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_TaskListNew"; }
        }

        public GameObject btnClose;
        public Toggle togMainLine;
        public Toggle togActivity;
        public GameObject goMainline;
        public GameObject goActivity;
        public GameObject goMainlineRed;
        public GameObject goActivityRed;
        public GameObject goRecommend;
        public GameObject goNoRecommendTips;
        public GameObject goRecieve;
        /// <summary>
        /// The recommended and claimable tasks each use a single row of the same type the
        /// containers list.
        /// </summary>
        public GUIMonoTaskListNewItem monoRecommendTask;
        public GUIMonoTaskListNewItem monoReceiveTask;
        public GUIMonoTaskListNewItem monoTaskNewItem;
        public GUIMonoTaskListNewContainer monoTaskMainlineContainer;
        public GUIMonoTaskListNewContainer monoTaskActivityContainer;
        public GameObject goBuild;
        public GameObject goMilitary;
        public GameObject goResearch;
        public GameObject goChallenge;
        public GameObject goGrowUp;
        public GameObject goOther;
        public GameObject goReward;
        public GUIMonoBackpackItem monoRewardItem;
        /// <summary>
        /// The initializer gives an empty list, so the field is not null when no chest slots are
        /// set.
        /// </summary>
        public List<GUIMonoTaskBoxItem> monoRewardItemList = new List<GUIMonoTaskBoxItem>();
        public Text txtActivity;
        public Slider sliderTask;
        public Text txtResetTime;
    }
}
