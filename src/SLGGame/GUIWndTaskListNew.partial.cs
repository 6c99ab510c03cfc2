/*
 * Fields of the task list window: per-category row lists (build, military, research, challenge,
 * growth, other), reward item and chest windows, and reference ID lists. It also holds the
 * recommended and receive rows, the main-line and activity containers, the selected row and task,
 * and a reset time. The list cap copies TaskNewMgr's constant, so both sides always use the same
 * limit.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndTaskListNew
    {
        /// <summary>At most this many tasks of a category are listed.</summary>
        private const int MAINLINE_TASK_NUM_PER = TaskNewMgr.MAINLINE_TASK_NUM_PER;
        private List<GUIWndBackpackItem> rewardItemList;
        private List<GUIWndTaskBoxItem> wndRewardItemList;
        private List<int> needShowTitleRefIdList;
        private List<GUIWndTaskListNewItem> buildList;
        private List<GUIWndTaskListNewItem> militaryList;
        private List<GUIWndTaskListNewItem> researchList;
        private List<GUIWndTaskListNewItem> challengeList;
        private List<GUIWndTaskListNewItem> growUpList;
        private List<GUIWndTaskListNewItem> otherList;
        private List<int> refIdList;
        private List<int> tempTaskList;
        private List<Task> activityTaskList;
        private GUIWndTaskListNewItem wndRecommendTask;
        private GUIWndTaskListNewItem wndReceiveTask;
        private GUIWndTaskListNewContainer wndTaskMainlineContainer;
        private GUIWndTaskListNewContainer wndTaskActivityContainer;
        private GUIWndTaskListNewItem curSelectedTask;
        private GUIWndTaskListNewItem defaultSelectItem;
        private int curSelectedRefId;
        private Task curTask;
        /// <summary>True from OpenWnd until the first show picks the tab.</summary>
        private bool initView;
        private DateTime resetTime;
    }
}
