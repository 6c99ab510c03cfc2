/*
 * Drives a task window with a mainline tab and an activity tab, reading all task data from the
 * TaskNewMgr singleton and binding it to pooled item views. Each show refreshes both tabs, picks
 * the opening tab from the red-dot state when opened through OpenWnd, and subscribes to task, box,
 * activity and TimerInSecond messages; hiding unsubscribes them. Mainline ids are sorted by
 * priority into a recommended slot, a receivable slot and six category groups, while activity
 * tasks are sorted by state and handed to a container. curSelectedTask and curSelectedRefId are
 * shared by both tabs and decide which task's rewards fill the reward row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

namespace SLGGame
{
    public partial class GUIWndTaskListNew : SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>
    {
        /// <summary>
        /// Every pool and scratch list is created here so the refresh methods can Clear and reuse
        /// them on each show instead of allocating new lists.
        /// </summary>
        public GUIWndTaskListNew() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            rewardItemList = new List<GUIWndBackpackItem>();
            wndRewardItemList = new List<GUIWndTaskBoxItem>();
            needShowTitleRefIdList = new List<int>();
            buildList = new List<GUIWndTaskListNewItem>();
            militaryList = new List<GUIWndTaskListNewItem>();
            researchList = new List<GUIWndTaskListNewItem>();
            challengeList = new List<GUIWndTaskListNewItem>();
            growUpList = new List<GUIWndTaskListNewItem>();
            otherList = new List<GUIWndTaskListNewItem>();
            refIdList = new List<int>();
            tempTaskList = new List<int>();
            activityTaskList = new List<Task>();
        }

        protected override string _monoAssetPath { get { return GUIMonoTaskListNew.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoTaskListNew.objName; } }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made by callers are seen by this
        /// window.
        /// </summary>
        public List<int> NeedShowTitleRefIdList { get { return needShowTitleRefIdList; } }

        /// <summary>
        /// Wraps each optional mono component only when it is present. Both fixed task slots route
        /// clicks through OnClickTask, so all selection goes through one path. Box views are built
        /// once in the mono list's order, and OnUpdateBoxReward fills them by that index.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoRecommendTask)
            {
                wndRecommendTask = new GUIWndTaskListNewItem(wnd.monoRecommendTask);
                wndRecommendTask.clickSelectDelegate = OnClickTask;
            }
            if (null != wnd.monoReceiveTask)
            {
                wndReceiveTask = new GUIWndTaskListNewItem(wnd.monoReceiveTask);
                wndReceiveTask.clickSelectDelegate = OnClickTask;
            }
            if (null != wnd.monoTaskMainlineContainer)
            {
                wndTaskMainlineContainer = new GUIWndTaskListNewContainer(wnd.monoTaskMainlineContainer);
            }
            if (null != wnd.monoTaskActivityContainer)
            {
                wndTaskActivityContainer = new GUIWndTaskListNewContainer(wnd.monoTaskActivityContainer);
            }
            if (null != wnd.monoRewardItemList)
            {
                for (int i = 0; i < wnd.monoRewardItemList.Count; i++)
                {
                    GUIWndTaskBoxItem itemWnd = new GUIWndTaskBoxItem(wnd.monoRewardItemList[i]);
                    itemWnd._m_dClickItemDelegate = OnClickBoxItem;
                    wndRewardItemList.Add(itemWnd);
                }
            }
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goActivity);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMainline);

            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            
            if (null != wnd.togMainLine)
                wnd.togMainLine.onValueChanged.AddListener(OnTogMainLine);
            if (null != wnd.togActivity)
                wnd.togActivity.onValueChanged.AddListener(OnTogActivity);
        }

        /// <summary>
        /// Both tabs are refreshed before a tab is chosen, so the handlers below select items from
        /// current data.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshMainLineWnd();
            RefreshActivityWnd();
            // initView is set only by OpenWnd, so this choice runs once per explicit open: the
            // activity tab if it has a red dot, else mainline if it has one, else activity.
            if (initView)
            {
                initView = false;
                if (Singleton<TaskNewMgr>.instance.IsHaveActivityRed())
                {
                    // A Unity Toggle does not raise onValueChanged when isOn is set to the value
                    // it already has, so an already-on toggle gets its handler called directly;
                    // otherwise setting isOn fires the handler.
                    if (wnd.togActivity.isOn)
                        OnTogActivity(true);
                    else
                        wnd.togActivity.isOn = true;
                }
                else if (Singleton<TaskNewMgr>.instance.IsHaveMainLineRed())
                {
                    if (wnd.togMainLine.isOn)
                        OnTogMainLine(true);
                    else
                        wnd.togMainLine.isOn = true;
                }
                else if (wnd.togActivity.isOn)
                    OnTogActivity(true);
                else
                    wnd.togActivity.isOn = true;
            }
            else
            {
                // Later shows keep the current tab and re-run its handler so the selection and
                // scroll position are rebuilt.
                if (wnd.togMainLine.isOn)
                    OnTogMainLine(true);
                else if (wnd.togActivity.isOn)
                    OnTogActivity(true);
            }
            // UPDATE_TASK is not subscribed here; OnTogActivity subscribes it, and both hiding and
            // switching to mainline unsubscribe it.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAINLINE_TASK, OnUpdateMainlineTask);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIN_TASK_RECIEVE, OnUpdateMainlineTaskRecieved);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ACTIVITY_TASK, OnUpdateActivityTask);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TASK_BOX, OnUpdateBoxReward);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TASK_ACTIVITY, OnUpdateTaskActivity);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAINLINE_TASK, OnUpdateMainlineTask);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIN_TASK_RECIEVE, OnUpdateMainlineTaskRecieved);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ACTIVITY_TASK, OnUpdateActivityTask);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TASK_BOX, OnUpdateBoxReward);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TASK_ACTIVITY, OnUpdateTaskActivity);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TASK, OnUpdateDailyActivityTask);
        }

        protected override void _onReset()
        {
        }

        /// <summary>
        /// Drops references held by the pools and selection; the item views themselves are not
        /// destroyed here.
        /// </summary>
        protected override void _onDiscard()
        {
            ClearSelectedTask();
            wndRewardItemList.Clear();
            rewardItemList.Clear();
            defaultSelectItem = null;
            buildList.Clear();
            militaryList.Clear();
            researchList.Clear();
            challengeList.Clear();
            growUpList.Clear();
            otherList.Clear();
        }

        /// <summary>
        /// Only the true transition acts, because the toggle being switched off also fires this
        /// listener with false.
        /// </summary>
        void OnTogMainLine(bool value)
        {
            if (value)
            {
                // Clearing first makes SetDefaultMainlineTaskSelected take its null path and pick
                // the receive or recommend slot.
                ClearSelectedTask();
                SetDefaultMainlineTaskSelected();
                wndTaskMainlineContainer.moveToTop();
                GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goActivity);
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMainline);

                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TASK, OnUpdateDailyActivityTask);
            }
        }

        void OnTogActivity(bool value)
        {
            if (value)
            {
                ClearSelectedTask();
                // OnClickTask accepts a null item, so an empty activity list just leaves nothing
                // selected.
                OnClickTask(wndTaskActivityContainer.GetFirstItem());
                wndTaskActivityContainer.moveToTop();
                GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goMainline);
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goActivity);

                // Daily task updates are only listened to while this tab is active.
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TASK, OnUpdateDailyActivityTask);
            }
        }

        void OnClickClose( GameObject _go)
        {
            hideWnd();
        }

        public void OpenWnd()
        {
            // Must be set before showWnd, because _onShowWnd reads and clears it.
            initView = true;
            showWnd();
        }

        /// <summary>
        /// Deselects the previous item and selects the new one. The refId is kept separately so
        /// message handlers can match an updated task even after the views are rebound. A null item
        /// only clears the selection.
        /// </summary>
        void OnClickTask(GUIWndTaskListNewItem _task)
        {
            if (null != curSelectedTask)
            {
                curSelectedTask.SetSelect(false);
            }
            curSelectedTask = _task;
            if (null != curSelectedTask)
            {
                curSelectedRefId = _task.TaskInfo.refId;
                curSelectedTask.SetSelect(true);
                SetCurTaskReward();
            }
        }

        /// <summary>
        /// Picks the recommended task in this order: the first recommendTaskList entry if
        /// mainLineTaskDic holds it; otherwise the lowest entry of all six category lists under
        /// SortTaskRefId. For example, ids 20, 50 and 10 with priorities 3, 1 and 1 yield 10. The
        /// category groups are rebuilt only in the branch where both the recommend slot and a
        /// recommended task exist.
        /// </summary>
        void SetMainlineTaskListWndNew()
        {
            Task recommendTask = null;
            if (Singleton<TaskNewMgr>.instance.recommendTaskList.Count > 0)
            {
                int refId = Singleton<TaskNewMgr>.instance.recommendTaskList[0];
                if (Singleton<TaskNewMgr>.instance.mainLineTaskDic.ContainsKey(refId))
                {
                    recommendTask = Singleton<TaskNewMgr>.instance.mainLineTaskDic[refId];
                }
            }
            else
            {
                // refIdList is reused as scratch space, so it is cleared before merging.
                refIdList.Clear();
                refIdList.AddRange(Singleton<TaskNewMgr>.instance.buildTaskList);
                refIdList.AddRange(Singleton<TaskNewMgr>.instance.militaryTaskList);
                refIdList.AddRange(Singleton<TaskNewMgr>.instance.researchTaskList);
                refIdList.AddRange(Singleton<TaskNewMgr>.instance.challengeTaskList);
                refIdList.AddRange(Singleton<TaskNewMgr>.instance.growUpTaskList);
                refIdList.AddRange(Singleton<TaskNewMgr>.instance.otherTaskList);
                if (refIdList.Count > 0)
                {
                    refIdList.Sort(SortTaskRefId);
                    // Indexes the dictionary directly, as SortTaskRefId also does, so every id in
                    // the six lists must be a key of mainLineTaskDic or a KeyNotFoundException is
                    // thrown.
                    recommendTask = Singleton<TaskNewMgr>.instance.mainLineTaskDic[refIdList[0]];
                }
            }
            if (null != wndRecommendTask && null != recommendTask)
            {
                wndRecommendTask.SetData(recommendTask);
                // The recommended id is removed from its category group so it is not listed twice.
                int removeId = recommendTask.refId;
                SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.buildTaskList, removeId), buildList, wnd.goBuild);
                SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.militaryTaskList, removeId), militaryList, wnd.goMilitary);
                SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.researchTaskList, removeId), researchList, wnd.goResearch);
                SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.challengeTaskList, removeId), challengeList, wnd.goChallenge);
                SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.growUpTaskList, removeId), growUpList, wnd.goGrowUp);
                SetAssortTask(GetAssortTaskList(Singleton<TaskNewMgr>.instance.otherTaskList, removeId), otherList, wnd.goOther);
            }
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goRecommend, null != recommendTask);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goNoRecommendTips, null == recommendTask);
            // The receive slot shows only the first receivable id, and only when mainLineTaskDic
            // holds it.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goRecieve, Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0);
            if (Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0)
            {
                Task receiveTask = null;
                int refId = Singleton<TaskNewMgr>.instance.canReceiveTaskList[0];
                if (Singleton<TaskNewMgr>.instance.mainLineTaskDic.ContainsKey(refId))
                {
                    receiveTask = Singleton<TaskNewMgr>.instance.mainLineTaskDic[refId];
                    if (null != wndReceiveTask)
                        wndReceiveTask.SetData(receiveTask);
                }
            }
        }

        /// <summary>
        /// Returns the shared tempTaskList, so each result is overwritten by the next call;
        /// SetAssortTask consumes it before that happens. List.Remove drops only the first
        /// occurrence of the id.
        /// </summary>
        List<int> GetAssortTaskList(List<int> _list, int _removeId)
        {
            tempTaskList.Clear();
            tempTaskList.AddRange(_list);
            if (_list.Contains(_removeId))
                tempTaskList.Remove(_removeId);
            return tempTaskList;
        }

        /// <summary>
        /// Sorts the given ids in place and binds up to MAINLINE_TASK_NUM_PER of them to pooled
        /// views, growing the pool on demand and hiding any surplus. For example, with 2 ids and 4
        /// pooled views, views 0 and 1 are bound and views 2 and 3 are hidden (given a cap of at
        /// least 2). The group object is hidden when it has no ids.
        /// </summary>
        void SetAssortTask(List<int> _refIdList, List<GUIWndTaskListNewItem> _itemWndList, GameObject _goParent)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(_goParent, _refIdList.Count > 0);
            GUIWndTaskListNewItem itemWnd;
            _refIdList.Sort(SortTaskRefId);
            int showCount = Mathf.Min(_refIdList.Count, MAINLINE_TASK_NUM_PER);
            for (int i = 0; i < showCount; i++)
            {
                if (i >= _itemWndList.Count)
                {
                    // When creating a view fails, the rest of this iteration is skipped and that
                    // id is not shown.
                    itemWnd = addTaskItemWnd(_goParent);
                    if (null == itemWnd)
                        continue;
                    _itemWndList.Add(itemWnd);
                }
                itemWnd = _itemWndList[i];
                itemWnd.SetData(Singleton<TaskNewMgr>.instance.mainLineTaskDic[_refIdList[i]]);
                itemWnd.showWnd();
            }
            for (int i = showCount; i < _itemWndList.Count; i++)
                _itemWndList[i].hideWnd();

        }

        /// <summary>
        /// Clones the item template under the given parent. The template's scale is read before
        /// reparenting and restored afterwards, because SetParent keeps the world transform by
        /// default and would otherwise change the local scale. Returns null and logs an error when
        /// the parent is missing.
        /// </summary>
        GUIWndTaskListNewItem addTaskItemWnd(GameObject _goParent)
        {
            if (null == _goParent)
            {
                Debug.LogError("goParent is null!");
                return null;
            }
            GUIMonoTaskListNewItem newObj = GameObject.Instantiate(wnd.monoTaskNewItem);
            Vector3 localScale = newObj.transform.localScale;
            GUIWndTaskListNewItem itemWnd = new GUIWndTaskListNewItem(newObj);
            itemWnd.wnd.transform.SetParent(_goParent.transform);
            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = localScale;
            itemWnd.showWnd();
            itemWnd.clickSelectDelegate = OnClickTask;
            return itemWnd;
        }

        /// <summary>
        /// Data is bound before the default selection runs, so the selection sees the slots that
        /// were just filled.
        /// </summary>
        void RefreshMainLineWnd()
        {
            SetMainlineTaskListWndNew();
            SetDefaultMainlineTaskSelected();
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMainlineRed, Singleton<TaskNewMgr>.instance.IsHaveMainLineRed());
        }

        /// <summary>
        /// With nothing selected, the default slot is chosen. With a mainline task selected that is
        /// not in the Reach state while a task can be received, the selection moves to the receive
        /// slot and the list scrolls to the top. An activity selection is left alone.
        /// </summary>
        void SetDefaultMainlineTaskSelected()
        {
            if (null == curSelectedTask)
            {
                SetSelectTask();
            }
            else
            {
                if (curSelectedTask.TaskInfo.taskRef.TaskMainType == SLGGame.RefData.EnumTagType.MainLine)
                {
                    if (curSelectedTask.TaskInfo.state != TaskStatusType.Reach && Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0)
                    {
                        OnClickTask(wndReceiveTask);
                        wndTaskMainlineContainer.moveToTop();
                    }
                }
            }
        }

        /// <summary>
        /// The receive slot wins over the recommend slot. If neither applies, defaultSelectItem
        /// keeps whatever it already held, which is null after _onDiscard, and OnClickTask then
        /// clears nothing further.
        /// </summary>
        void SetSelectTask()
        {
            if (Singleton<TaskNewMgr>.instance.canReceiveTaskList.Count > 0)
            {
                defaultSelectItem = wndReceiveTask;
            }
            else if (null != wndRecommendTask.TaskInfo)
            {
                defaultSelectItem = wndRecommendTask;
            }
            OnClickTask(defaultSelectItem);
        }

        /// <summary>
        /// Binds one pooled reward view per reward entry of the selected task, creating views on
        /// demand and hiding the rest. For example, 2 rewards with 4 pooled views bind views 0 and
        /// 1 and hide views 2 and 3.
        /// </summary>
        void SetCurTaskReward()
        {
            if (null == curSelectedTask)
            {
                Debug.LogError("当前没选中任务");
                return;
            }
            // curTask is cached on the window so the reward data used here stays reachable after
            // the selection changes.
            curTask = curSelectedTask.TaskInfo;
            if (null == curTask)
                return;
            GUIWndBackpackItem itemWnd = null;
            for (int i = 0; i < curTask.taskRef.RewardItemLength; i++)
            {
                if (i >= rewardItemList.Count)
                {
                    itemWnd = addItemWnd();
                    if (null == itemWnd)
                        continue;
                    rewardItemList.Add(itemWnd);
                }
                itemWnd = rewardItemList[i];
                ItemInfo itemInfo = new ItemInfo(curTask.taskRef.RewardItem(i).Value.ItemId, curTask.taskRef.RewardItem(i).Value.ItemNum);

                itemWnd.SetItemData(itemInfo, false,true);
                itemWnd.showWnd();
            }
            for (int i = curTask.taskRef.RewardItemLength; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].hideWnd();
            }
        }

        /// <summary>
        /// Same cloning as addTaskItemWnd, with the reward container as the parent and the
        /// template's scale restored after reparenting.
        /// </summary>
        GUIWndBackpackItem addItemWnd()
        {
            GUIMonoBackpackItem newObj = GameObject.Instantiate(wnd.monoRewardItem);
            Vector3 localScale = newObj.transform.localScale;
            GUIWndBackpackItem itemWnd = new GUIWndBackpackItem(newObj);
            itemWnd.wnd.transform.SetParent(wnd.goReward.transform);
            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = localScale;
            itemWnd.showWnd();
            itemWnd._m_dClickItemDelegate = OnClickItem;
            return itemWnd;
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        /// <summary>
        /// Orders tasks by ascending RecommendPriority and breaks ties by ascending refId, so a
        /// lower priority value comes first.
        /// </summary>
        public static int SortTask(Task _t1, Task _t2)
        {
            int sortValue = 0;
            sortValue = _t1.taskRef.RecommendPriority.CompareTo(_t2.taskRef.RecommendPriority);
            if (0 == sortValue)
                sortValue = _t1.refId.CompareTo(_t2.refId);
            return sortValue;
        }

        /// <summary>
        /// Same ordering as SortTask, keyed by id. Both ids must be keys of mainLineTaskDic or the
        /// lookup throws.
        /// </summary>
        public static int SortTaskRefId(int _refId1, int _refId2)
        {
            int sortValue = 0;
            Task task1 = Singleton<TaskNewMgr>.instance.mainLineTaskDic[_refId1];
            Task task2 = Singleton<TaskNewMgr>.instance.mainLineTaskDic[_refId2];
            sortValue = task1.taskRef.RecommendPriority.CompareTo(task2.taskRef.RecommendPriority);
            if (0 == sortValue)
                sortValue = task1.refId.CompareTo(task2.refId);
            return sortValue;
        }

        void OnUpdateMainlineTask(object _obj)
        {
            RefreshMainLineWnd();
        }

        /// <summary>
        /// Only clears the selection when the received task is the selected one, so the next
        /// mainline refresh falls back to a default selection. The message payload must be a Task
        /// or the cast throws.
        /// </summary>
        void OnUpdateMainlineTaskRecieved(object _obj)
        {
            Task task = (Task)_obj;
            if (curSelectedRefId == task.refId)
            {
                ClearSelectedTask();
            }
        }

        void ClearSelectedTask()
        {
            if (null != curSelectedTask)
            {
                curSelectedTask.SetSelect(false);
                curSelectedTask = null;
            }
        }

        /// <summary>
        /// Rebuilds the activity header, box rewards and task list, then sets the tab's red dot.
        /// </summary>
        void RefreshActivityWnd()
        {
            SetActiviState();
            SetActivityTaskListWnd();
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goActivityRed, Singleton<TaskNewMgr>.instance.IsHaveActivityRed());
        }

        /// <summary>
        /// Copies the dictionary values into the reused list because the sort needs an ordered
        /// list, then hands it to the container along with the shared click handler.
        /// </summary>
        void SetActivityTaskListWnd()
        {
            activityTaskList.Clear();
            foreach (Task task in Singleton<TaskNewMgr>.instance.activityTaskDic.Values)
            {
                activityTaskList.Add(task);
            }

            activityTaskList.Sort(SortActivityTask);

            if (null != wndTaskActivityContainer)
            {
                wndTaskActivityContainer.SetItemList(activityTaskList, OnClickTask);
            }
        }

        void SetActiviState()
        {
            // Both handlers ignore their argument, so null is passed to reuse them as plain
            // refreshes.
            OnUpdateTaskActivity(null);
            OnUpdateBoxReward(null);
        }

        void OnClickBoxItem(GUIWndTaskBoxItem _item)
        {
            GUIWndRewardBagInfo.instance.OpenWnd(_item);
        }
        
        /// <summary>
        /// Refreshes the activity tab, and reselects the first item only when the updated task was
        /// the selected one.
        /// </summary>
        void OnUpdateActivityTask(object _obj)
        {
            Task task = (Task)_obj;
            RefreshActivityWnd();

            if (curSelectedRefId == task.refId)
            {
                OnClickTask(wndTaskActivityContainer.GetFirstItem());
            }
        }

        /// <summary>
        /// Fills the box views in dictionary enumeration order. Boxes beyond the number of views
        /// are ignored, and views beyond the number of boxes keep their earlier data.
        /// </summary>
        void OnUpdateBoxReward(object _obj)
        {
            int index = 0;
            foreach (KeyValuePair<int, ActivityTaskBox> _item in Singleton<TaskNewMgr>.instance.activityBoxDic)
            {
                if (index < wndRewardItemList.Count)
                {
                    wndRewardItemList[index].SetData(_item.Value);
                    index++;
                }
            }
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goActivityRed, Singleton<TaskNewMgr>.instance.IsHaveActivityRed());
        }

        void OnUpdateTaskActivity(object _obj)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtActivity, Singleton<TaskNewMgr>.instance.activity);
            // Float division gives the fill fraction, for example 45 of a TaskMaxActivity of 100
            // yields 0.45; a Unity Slider clamps the value to its range.
            wnd.sliderTask.value = (float)Singleton<TaskNewMgr>.instance.activity / SLGGame.RefData.GeneralTable.Instance.TaskMaxActivity;
        }

        /// <summary>
        /// Fires only while the activity tab is active and always reselects the first item, since
        /// the sorted order may have changed.
        /// </summary>
        void OnUpdateDailyActivityTask(object _obj)
        {
            Task task = (Task)_obj;
            RefreshActivityWnd();
            OnClickTask(wndTaskActivityContainer.GetFirstItem());
        }

        /// <summary>
        /// Maps states to ranks Reach as -1, UnReach as 0 and Recieved as 1, then breaks ties by
        /// refId, so claimable tasks come first, then unfinished ones, then received ones. Any
        /// other state ranks as 0. For example, a received task with id 3 sorts after an unreached
        /// task with id 9.
        /// </summary>
        static int SortActivityTask(Task _t1, Task _t2)
        {
            int state1 = 0;
            int state2 = 0;
            int sortValue = 0;
            switch (_t1.state)
            {
                case TaskStatusType.UnReach:
                    state1 = 0;
                    break;
                case TaskStatusType.Reach:
                    state1 = -1;
                    break;
                case TaskStatusType.Recieved:
                    state1 = 1;
                    break;
            }
            switch (_t2.state)
            {
                case TaskStatusType.UnReach:
                    state2 = 0;
                    break;
                case TaskStatusType.Reach:
                    state2 = -1;
                    break;
                case TaskStatusType.Recieved:
                    state2 = 1;
                    break;
            }

            sortValue = state1.CompareTo(state2);
            if (0 == sortValue)
                sortValue = _t1.refId.CompareTo(_t2.refId);

            return sortValue;
        }

        /// <summary>
        /// Runs every second while the window is shown. When the stored reset time has passed or
        /// was never set, the next reset time is fetched and the remaining seconds are recomputed
        /// before the label is written in hours, minutes and seconds.
        /// </summary>
        void RefreshRemainTime(object _obj)
        {
            int restSecs = (int)TimeUtil.GetDeltaTimeInSeconds(resetTime, TimeUtil.GetCurrentTimeByClient());
            if (restSecs <= 0)
            {
                resetTime = TimeUtil.GetNextResetTimeByClient();
                restSecs = (int)TimeUtil.GetDeltaTimeInSeconds(resetTime, TimeUtil.GetCurrentTimeByClient());
            }
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResetTime, TimeUtil.ConvertSecondsToFormatStringHMS(restSecs));
        }
    }
}
