/*
 * Keeps the client's copy of the player's tasks, built from server task messages, and turns a
 * single task into localized text or a jump to the matching screen. The full-list handler clears
 * and rebuilds the main-line, activity, box and guide collections. The notice handlers patch
 * single entries through the same create-or-update Refresh helpers, keyed by the server task id.
 * Main-line tasks are also sorted into per-category id lists and a reachable list according to
 * their state. RefreshRecommonTask then picks one recommendTask from the updated collections, so
 * it runs after them, and each handler raises an SlgMsgType event last. The red-dot queries read
 * the same collections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;
using GC2GS.p024_TaskOp;
using GC2GS;
using GarvaFen;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// Reached as Singleton&lt;TaskNewMgr&gt;.instance, so every public field here is shared state
    /// that other code reads and writes directly. The List&lt;int&gt; fields hold task ref ids,
    /// while the dictionaries hold Task objects keyed by the id the server sends.
    /// </summary>
    public class TaskNewMgr : Singleton<TaskNewMgr>
    {
        public const int MAINLINE_TASK_NUM_PER = 10;

        /// <summary>
        /// 主线任务列表
        /// </summary>
        public Dictionary<int, Task> mainLineTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// 活动任务列表
        /// </summary>
        public Dictionary<int, Task> activityTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// 活动每日任务活跃度宝箱
        /// </summary>
        public Dictionary<int, ActivityTaskBox> activityBoxDic = new Dictionary<int, ActivityTaskBox>();
        /// <summary>
        /// 推荐任务列表（存貌编号）
        /// </summary>
        public List<int> recommendTaskList = new List<int>();
        /// <summary>
        /// 可以领取的任务列表
        /// </summary>
        public List<int> canReceiveTaskList = new List<int>();
        /// <summary>
        /// 领主发展任务
        /// </summary>
        public List<int> buildTaskList = new List<int>();
        /// <summary>
        /// 军团征伐任务
        /// </summary>
        public List<int> militaryTaskList = new List<int>();
        /// <summary>
        /// 武器研究任务
        /// </summary>
        public List<int> researchTaskList = new List<int>();
        /// <summary>
        /// 时空回廊任务
        /// </summary>
        public List<int> challengeTaskList = new List<int>();
        /// <summary>
        /// 英雄成长任务
        /// </summary>
        public List<int> growUpTaskList = new List<int>();
        /// <summary>
        /// 其他任务
        /// </summary>
        public List<int> otherTaskList = new List<int>();
        /// <summary>
        /// 新手引导列表
        /// </summary>
        public Dictionary<int, Task> guideTaskDic = new Dictionary<int, Task>();
        /// <summary>
        /// Ordered view of the Task objects in guideTaskDic, kept sorted with SortTaskByRecived.
        /// The guide red-dot, has-task and count queries iterate this list, not the dictionary, so
        /// an entry that exists only in guideTaskDic is invisible to them.
        /// </summary>
        public List<Task> guideTaskList = new List<Task>();
        /// <summary>
        /// 推荐任务
        /// </summary>
        public Task recommendTask;
        /// <summary>
        /// Filled once, on the first RefreshRecommonTask call, with the task ids of
        /// TaskRecommendDocTable in table order. A smaller index means a higher recommendation
        /// priority. Nothing here ever clears it.
        /// </summary>
        public List<int> allRecommonList = new List<int>();
        /// <summary>
        /// 指引任务当前章节
        /// </summary>
        public int curGuideTaskChapter = 1;
        /// <summary>
        /// 进入的任务ID，有指引的时候使用
        /// </summary>
        public int enterTaskId = -1;

        /// <summary>
        /// 新手指引章节领取状态
        /// </summary>
        public TaskStatusType recGuideTaskReward = TaskStatusType.UnReach;
        /// <summary>
        /// Set on full sync when the chapter reward stage equals Recieved. RecUpdateChapter reads
        /// it to decide whether to show the chapter reward window before it applies a new chapter.
        /// </summary>
        public bool HasRecReard;
        /// <summary>
        /// 今天活跃度
        /// </summary>
        public int activity;
        /// <summary>
        /// Written by every TaskJumpGo call and true only when the jumped-to task has type
        /// WearEquipment. It keeps that value until the next jump.
        /// </summary>
        public bool wearEquip;

        /// <summary>
        /// Full resynchronisation. Each main-line bucket and the recommendation are cleared before
        /// rebuilding, so ids from an earlier sync cannot linger in them. Guide tasks are replaced
        /// inside RefreshGuideTask, and only when the message's tutorial list is not null.
        /// </summary>
        public void Recv_024_001_TaskListRes(GC2GS_024_001_TaskListRes _msg)
        {
            // Clearing must happen before the loop below, because RefreshMainLineTask only adds
            // ids with a Contains guard and never resets the lists itself.
            mainLineTaskDic.Clear();
            recommendTaskList.Clear();
            canReceiveTaskList.Clear();
            buildTaskList.Clear();
            militaryTaskList.Clear();
            researchTaskList.Clear();
            challengeTaskList.Clear();
            growUpTaskList.Clear();
            otherTaskList.Clear();
            // Cleared so RefreshRecommonTask at the end chooses from the new data instead of
            // keeping a Task object that belongs to the old dictionary.
            recommendTask = null;
            for (int i = 0; i < _msg.getMainLineInfos().Count; i++)
            {
                RefreshMainLineTask(_msg.getMainLineInfos()[i]);
            }
            // RefreshMainLineTask appends reached ids in message order, so the list is sorted
            // ascending by ref id once, after all additions.
            canReceiveTaskList.Sort();
            // Builds recommendTaskList in recommend-table order, taking only table ids that are
            // present in mainLineTaskDic with state UnReach. The Contains check stops a table id
            // that appears twice from being added twice.
            for (int i = 0; i < TaskRecommendDocTable.Count; i++)
            {
                TaskRecommendDoc doc = TaskRecommendDocTable.TaskRecommendDocs(i);
                int _taskId = doc.TaskId;
                if (mainLineTaskDic.ContainsKey(_taskId) &&
                    mainLineTaskDic[_taskId].state == TaskStatusType.UnReach &&
                    !recommendTaskList.Contains(_taskId))
                {
                    recommendTaskList.Add(_taskId);
                }
            }

            /////活动
            activityTaskDic.Clear();
            for (int i = 0; i < _msg.getActivityInfos().Count; i++)
            {
                RefreshActivityTask(_msg.getActivityInfos()[i]);
            }
            // Today's activity total comes straight from the message and replaces any earlier
            // value.
            activity = _msg.getActivity();
            activityBoxDic.Clear();
            for (int i = 0; i < _msg.getActivityBoxInfos().Count; i++)
            {
                RefreshActivityTaskBox(_msg.getActivityBoxInfos()[i]);
            }
            ////指引
            curGuideTaskChapter = _msg.getChapterTaskInfo().getChapterId();
            recGuideTaskReward = (TaskStatusType)_msg.getChapterTaskInfo().getRewardStage();
            RefreshGuideTask(_msg.getTutorialInfos());
            HasRecReard = recGuideTaskReward == TaskStatusType.Recieved;
            // Runs after both the main-line dictionary and the guide list are rebuilt, because it
            // reads both. The UPDATE_TASK event is sent last so listeners see the finished state.
            RefreshRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TASK);
        }

        /// <summary>
        /// Updates one task. The config row for the task id decides its category: main-line,
        /// activity and tutorial each have a case, and any other tag type changes nothing and sends
        /// no event.
        /// </summary>
        public void Recv_100_030_UpdateTaskNoticeRes(GC2GS_100_030_UpdateTaskNoticeRes _msg)
        {
            TaskListDoc doc = TaskListDocTable.TaskListDocsByKey(_msg.getNewTaskInfo().getTaskId());
            EnumTagType tagType = doc.TaskMainType;
            switch (tagType)
            {
                case EnumTagType.MainLine:
                    RefreshMainLineTask(_msg.getNewTaskInfo());
                    // A task that just became Reach is appended at the end of canReceiveTaskList,
                    // so the list is sorted again.
                    canReceiveTaskList.Sort();
                    RefreshRecommonTask();
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAINLINE_TASK);
                    break;
                case EnumTagType.Activity:
                    RefreshActivityTask(_msg.getNewTaskInfo());
                    // This lookup reads the entry that RefreshActivityTask has just created or
                    // updated. The Task is sent as the event payload so listeners can redraw only
                    // that row.
                    Task actTask = activityTaskDic[_msg.getNewTaskInfo().getTaskId()];
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ACTIVITY_TASK, actTask);
                    break;
                case EnumTagType.Tutorial:
                    // RefreshSingleGuideTask clears recommendTask when it is the updated task, and
                    // the next call chooses a replacement from the new states.
                    RefreshSingleGuideTask(_msg.getNewTaskInfo());
                    RefreshRecommonTask();
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK);
                    break;
            }
        }

        /// <summary>
        /// A box update only touches activityBoxDic. It does not change the activity total or the
        /// recommendation.
        /// </summary>
        public void Recv_100_031_UpdateActivityBoxNoticeRes(GC2GS_100_031_UpdateActivityBoxNoticeRes _msg)
        {
            RefreshActivityTaskBox(_msg.getBoxInfo());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TASK_BOX);
        }

        /// <summary>
        /// The activity total is replaced, not added to, and the task dictionaries are left as they
        /// are.
        /// </summary>
        public void Recv_100_046_TaskActivityValueNoticeRes(GC2GS_100_046_TaskActivityValueNoticeRes _msg)
        {
            activity = _msg.getActivity();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TASK_ACTIVITY);
        }

        /// <summary>
        /// Creates or updates the Task for one server entry, then moves its ref id between the
        /// main-line lists according to state. For example, a Build task first seen as UnReach
        /// lands in buildTaskList. When it turns Reach it moves to canReceiveTaskList and leaves
        /// buildTaskList and recommendTaskList. When it turns Recieved it leaves canReceiveTaskList
        /// and the dictionary.
        /// </summary>
        private void RefreshMainLineTask(GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!mainLineTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                mainLineTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);

            // Tasks whose config type is not MainLine stay in mainLineTaskDic but are never placed
            // in any category or reachable list.
            if (task.taskRef.TaskMainType == EnumTagType.MainLine)
            {
                int refId = task.refId;
                switch (task.state)
                {
                    case TaskStatusType.UnReach:
                        switch (task.taskRef.MainTaskType)
                        {
                            case EnumMainTaskType.Build:
                                // Each Contains guard keeps repeated notices for the same state
                                // from adding a duplicate id. Main task types other than the six
                                // listed are left out of every category list.
                                if (!buildTaskList.Contains(refId))
                                    buildTaskList.Add(refId);
                                break;
                            case EnumMainTaskType.Military:
                                if (!militaryTaskList.Contains(refId))
                                    militaryTaskList.Add(refId);
                                break;
                            case EnumMainTaskType.Research:
                                if (!researchTaskList.Contains(refId))
                                    researchTaskList.Add(refId);
                                break;
                            case EnumMainTaskType.Challenge:
                                if (!challengeTaskList.Contains(refId))
                                    challengeTaskList.Add(refId);
                                break;
                            case EnumMainTaskType.GrowUp:
                                if (!growUpTaskList.Contains(refId))
                                    growUpTaskList.Add(refId);
                                break;
                            case EnumMainTaskType.Other:
                                if (!otherTaskList.Contains(refId))
                                    otherTaskList.Add(refId);
                                break;
                        }
                        break;
                    case TaskStatusType.Reach:
                        if (!canReceiveTaskList.Contains(refId))
                            canReceiveTaskList.Add(refId);
                        // recommendTaskList holds only unreached tasks, so a task that reaches its
                        // goal is dropped from it.
                        if (recommendTaskList.Contains(task.refId))
                        {
                            recommendTaskList.Remove(task.refId);
                        }
                        // The id is removed only from the list for its own main task type. The
                        // Contains checks make a missing id a no-op.
                        switch (task.taskRef.MainTaskType)
                        {
                            case EnumMainTaskType.Build:
                                if (buildTaskList.Contains(refId))
                                    buildTaskList.Remove(refId);
                                break;
                            case EnumMainTaskType.Military:
                                if (militaryTaskList.Contains(refId))
                                    militaryTaskList.Remove(refId);
                                break;
                            case EnumMainTaskType.Research:
                                if (researchTaskList.Contains(refId))
                                    researchTaskList.Remove(refId);
                                break;
                            case EnumMainTaskType.Challenge:
                                if (challengeTaskList.Contains(refId))
                                    challengeTaskList.Remove(refId);
                                break;
                            case EnumMainTaskType.GrowUp:
                                if (growUpTaskList.Contains(refId))
                                    growUpTaskList.Remove(refId);
                                break;
                            case EnumMainTaskType.Other:
                                if (otherTaskList.Contains(refId))
                                    otherTaskList.Remove(refId);
                                break;
                        }
                        break;
                    case TaskStatusType.Recieved:
                        // Clearing the recommendation here lets RefreshRecommonTask choose a new
                        // one, since a received task is never picked again.
                        if (recommendTask != null && recommendTask.refId == refId)
                        {
                            recommendTask = null;
                        }
                        // List.Remove returns false when the id is absent, and that case is
                        // logged. It happens, for example, when a task arrives already Recieved in
                        // a full sync, because that sync cleared canReceiveTaskList first.
                        bool isFind = canReceiveTaskList.Remove(refId);
                        if (!isFind)
                        {
                            UnityEngine.Debug.LogError("已完成列表没有找到该任务， ID ：" + task.refId);
                        }
                        //已领取的可接任务直接删除
                        mainLineTaskDic.Remove(task.refId);
                        // The removed Task object is still passed to listeners as the payload, so
                        // they can show which task was received.
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIN_TASK_RECIEVE, task);
                        break;
                }
            }
        }

        /// <summary>
        /// Batch main-line update. Unlike the full sync it clears nothing: each entry is patched in
        /// place, then the reachable list is sorted and the recommendation recomputed once before a
        /// single event.
        /// </summary>
        public void Recv_100_044_MainLineTaskListNoticeRes(GC2GS_100_044_MainLineTaskListNoticeRes _msg)
        {
            for (int i = 0; i < _msg.getTaskInfos().Count; i++)
            {
                RefreshMainLineTask(_msg.getTaskInfos()[i]);
            }
            canReceiveTaskList.Sort();
            RefreshRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAINLINE_TASK);
        }

        /// <summary>
        /// Activity tasks are only created or updated. They keep no category lists and are never
        /// removed here, even when received.
        /// </summary>
        private void RefreshActivityTask(GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!activityTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                activityTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);
        }

        /// <summary>
        /// Boxes are keyed by box id and updated in place. A box missing from later notices stays
        /// in the dictionary until the next full sync clears it.
        /// </summary>
        private void RefreshActivityTaskBox(GC2GS_ActivityTaskBoxInfo _data)
        {
            ActivityTaskBox box = null;
            if (!activityBoxDic.TryGetValue(_data.getBoxId(), out box))
            {
                box = new ActivityTaskBox();
                activityBoxDic.Add(_data.getBoxId(), box);
            }
            box.SetData(_data);
        }

        /// <summary>
        /// 刷新一组新手教程任务
        /// </summary>
        /// <param name="_taskList"></param>
        public void RefreshGuideTask(List<GC2GS_TaskInfo> _taskList)
        {
            if (_taskList != null)
            {
                guideTaskDic.Clear();
                guideTaskList.Clear();
                for (int i = 0; i < _taskList.Count; i++)
                {
                    GC2GS_TaskInfo taskInfo = _taskList[i];
                    Task task = null;
                    if (!guideTaskDic.TryGetValue(taskInfo.getTaskId(), out task))
                    {
                        task = new Task();
                        guideTaskDic.Add(taskInfo.getTaskId(), task);
                    }
                    task.SetData(taskInfo);

                    // Matches list entries by config id (taskRef.Id) against the message's task
                    // id, not by the dictionary key.
                    int index = guideTaskList.FindIndex((x) => { return x.taskRef.Id == taskInfo.getTaskId(); });
                    if (index != -1)
                    {
                        guideTaskList[index] = task;
                    }
                    else
                    {
                        guideTaskList.Add(task);
                    }
                    // The list is re-sorted after every insertion, so it is ordered by
                    // SortTaskByRecived once the loop ends.
                    guideTaskList.Sort(SortTaskByRecived);
                }
            }
        }

        /// <summary>
        /// 刷新单个新手教程任务
        /// </summary>
        /// <param name="_data"></param>
        private void RefreshSingleGuideTask(GC2GS_TaskInfo _data)
        {
            Task task = null;
            if (!guideTaskDic.TryGetValue(_data.getTaskId(), out task))
            {
                task = new Task();
                guideTaskDic.Add(_data.getTaskId(), task);
            }
            task.SetData(_data);
            // Dropping the recommendation when it is this task makes RefreshRecommonTask consider
            // the task again with its new state.
            if (recommendTask != null && recommendTask.refId == task.refId)
            {
                recommendTask = null;
            }


            int index = guideTaskList.FindIndex((x) => { return x.taskRef.Id == _data.getTaskId(); });
            if (index != -1)
            {
                guideTaskList[index] = task;
                // A state change can move the task to a different position in the sort order, so
                // the list is sorted again after the replacement.
                guideTaskList.Sort(SortTaskByRecived);
            }
        }

        /// <summary>
        /// 刷新全体推荐任务
        /// </summary>
        public void RefreshRecommonTask()
        {
            // Filled lazily. If TaskRecommendDocTable is empty, the list stays empty and this fill
            // is tried again on every call.
            if (allRecommonList.Count == 0)
            {
                for (int i = 0; i < TaskRecommendDocTable.Count; i++)
                {
                    allRecommonList.Add(TaskRecommendDocTable.TaskRecommendDocs(i).TaskId);
                }
            }
            foreach (Task task in mainLineTaskDic.Values)
            {
                // A task that is received, or has no place in the recommend table, can never
                // become the recommendation through this loop.
                if (task.state == TaskStatusType.Recieved || !allRecommonList.Contains(task.refId)) continue;

                // Example: with allRecommonList = [501, 502, 503], a current recommendTask of 503
                // and a candidate of 502, IndexOf gives 2 > 1, so 502 replaces 503. A later
                // candidate 504 is skipped by the check above.
                if (recommendTask == null || recommendTask.state == TaskStatusType.Recieved || !allRecommonList.Contains(recommendTask.refId) || allRecommonList.IndexOf(recommendTask.refId) > allRecommonList.IndexOf(task.refId))
                {
                    recommendTask = task;
                }
            }
            // Guide tasks compete on the same index ranking, so a guide task with a smaller table
            // index replaces a main-line pick.
            foreach (Task task in guideTaskList)
            {
                if (task.state == TaskStatusType.Recieved || !allRecommonList.Contains(task.refId)) continue;

                if (recommendTask == null || recommendTask.state == TaskStatusType.Recieved || !allRecommonList.Contains(recommendTask.refId) || allRecommonList.IndexOf(recommendTask.refId) > allRecommonList.IndexOf(task.refId))
                {
                    recommendTask = task;
                }
            }
            // Reached only when no task matched the recommend table. The fallback ignores guide
            // tasks.
            if (recommendTask == null)
            {
                List<Task> list = new List<Task>();
                foreach (Task task in mainLineTaskDic.Values)
                {
                    if (task.state != TaskStatusType.Recieved)
                    {
                        list.Add(task);
                    }
                }
                if (list.Count > 0)
                {
                    // After ascending SortTask ordering, the first element is the task with the
                    // lowest RecommendPriority, with ties broken by the smallest ref id.
                    list.Sort(SortTask);
                    recommendTask = list[0];
                }
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="_t1"></param>
        /// <param name="_t2"></param>
        /// <returns></returns>
        public static int SortTask(Task _t1, Task _t2)
        {
            int flag = _t1.taskRef.RecommendPriority.CompareTo(_t2.taskRef.RecommendPriority);
            if (flag == 0)
            {
                flag = _t1.refId.CompareTo(_t2.refId);
            }
            return flag;
        }

        /// <summary>
        /// 已完成优先
        /// </summary>
        public static int SortTaskByRecived(Task _t1, Task _t2)
        {
            int flag = 0;
            if (flag == 0)
            {
                int state = _t1.state == TaskStatusType.Reach ? -1 : 1;
                int state2 = _t2.state == TaskStatusType.Reach ? -1 : 1;
                flag = state.CompareTo(state2);
            }
            if (flag == 0)
            {
                int state = _t1.isRecommend == false ? 1 : -1;
                int state2 = _t2.isRecommend == false ? 1 : -1;
                flag = state.CompareTo(state2);
            }
            if (flag == 0)
            {
                int state = _t1.state != TaskStatusType.UnReach ? 1 : -1;
                int state2 = _t2.state != TaskStatusType.UnReach ? 1 : -1;
                flag = state.CompareTo(state2);
            }
            if (flag == 0)
            {
                flag = _t1.refId.CompareTo(_t2.refId);
            }
            return flag;
        }

        /// <summary>
        /// 任务名字说明 
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public string GetTaskDesc(Task task)
        {

            // Sized to the requirement count, so template argument i lines up with requirement i.
            string[] params2 = new string[task.taskRef.RequireListLength];
            string tempStr = string.Empty;
            switch (task.taskRef.TaskType)
            {
                case EnumTaskType.PassLevel:
                    // For PassLevel the array is one slot longer. Slot 0 holds the level name and
                    // slot 2 holds the dungeon type name, while the fill loop below only covers
                    // the first RequireListLength slots.
                    params2 = new string[task.taskRef.RequireListLength + 1];
                    LevelDoc level = LevelDocTable.LevelDocsByKey(task.taskRef.RequireList(0));
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(level.Name);
                    // Language keys for enum values are built as a prefix plus the enum member
                    // name, for example "EnumDungeonsType_" followed by the level's DungeonsType,
                    // then localized.
                    tempStr = StringUtil.StringBuild("EnumDungeonsType_", level.DungeonsType.ToString());
                    params2[2] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.SingleBuildingUpgrade:
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(BuildingInfoTable.BuildingInfosByKey(task.taskRef.RequireList(0)).BuildingName);
                    // When the second requirement equals 1, a separate "TaskFirstBuilding"
                    // template with only the building name is returned, and the task's own
                    // description is skipped.
                    if (task.taskRef.RequireList(1) == 1)
                    {
                        return SLGLanguageSqlite.instance.getLanguage("TaskFirstBuilding", params2[0]);
                    }
                    break;
                case EnumTaskType.MultipleBuildingsUpgrade:
                    // Slot 1 holds a building id. Slot 0 stays numeric, and TaskJumpGo compares it
                    // with the number of owned buildings of that type.
                    params2[1] = SLGLanguageSqlite.instance.GetLanguage(BuildingInfoTable.BuildingInfosByKey(task.taskRef.RequireList(1)).BuildingName);
                    break;
                case EnumTaskType.OrdnanceStudy:
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(ArmyApparatusTable.ArmyApparatussByKey(task.taskRef.RequireList(0)).Appname);
                    // When the second requirement is 0, the "TaskUnlockInstrument" template with
                    // only the item name is returned.
                    if (task.taskRef.RequireList(1) == 0)
                    {
                        return SLGLanguageSqlite.instance.getLanguage("TaskUnlockInstrument", params2[0]);
                    }
                    break;
                case EnumTaskType.AstrologyStudy:
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(SkillLevelTable.SkillLevelsByKey(task.taskRef.RequireList(0)).Name);
                    break;
                case EnumTaskType.HeroGatherQuality:
                    // The requirement is narrowed through sbyte before the enum cast, so only its
                    // low byte picks the enum member whose name forms the language key.
                    tempStr = StringUtil.StringBuild("EnumHeroQuality_", ((EnumHeroQuality)(sbyte)task.taskRef.RequireList(1)).ToString());
                    params2[1] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.KillAssignWildMonsterTimes:
                    params2[1] = SLGLanguageSqlite.instance.GetLanguage(GrandMapMonsterTable.GrandMapMonstersByKey(task.taskRef.RequireList(1)).NameKey);
                    break;
                case EnumTaskType.PassLevelTimes:
                    tempStr = StringUtil.StringBuild("EnumDungeonsType_", ((EnumDungeonsType)(sbyte)task.taskRef.RequireList(0)).ToString());
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.ResourceGather:
                    tempStr = StringUtil.StringBuild("EnumMapObjectElement_", ((EnumMapObjectElement)(sbyte)task.taskRef.RequireList(1)).ToString());
                    params2[1] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.GatherAssignWildResource:
                    tempStr = StringUtil.StringBuild("EnumMapObjectElement_", ((EnumMapObjectElement)(sbyte)task.taskRef.RequireList(0)).ToString());
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.HeroShopBuy:
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(ShopTable.ShopsByKey(task.taskRef.RequireList(0)).Name);
                    break;
                case EnumTaskType.RecruitSoldier:
                case EnumTaskType.RecruitMagicSoldier:
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(task.taskRef.RequireList(0)).Name);
                    break;
                case EnumTaskType.DiamondDraw:
                    tempStr = StringUtil.StringBuild("EnumAltarType_", ((EnumAltarType)(sbyte)task.taskRef.RequireList(0)).ToString());
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.EquipmentQuality:
                    tempStr = StringUtil.StringBuild("EnumQuality_", ((EnumQuality)(sbyte)task.taskRef.RequireList(0)).ToString());
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.TreasureQuality:
                    tempStr = StringUtil.StringBuild("EnumQuality_", ((EnumQuality)(sbyte)task.taskRef.RequireList(0)).ToString());
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(tempStr);
                    break;
                case EnumTaskType.DevelopmentScience:
                    ScienceDoc sdoc = ScienceDocTable.ScienceDocsByKey(task.taskRef.RequireList(0));
                    ScienceTypeDoc stDoc = ScienceTypeDocTable.ScienceTypeDocsByKey(sdoc.ScienceId);
                    params2[0] = SLGLanguageSqlite.instance.GetLanguage(stDoc.ScienceName);
                    break;
            }
            // Example: for a type with no case above and requirements [10, 20], the arguments
            // become "10" and "20". A slot already holding a localized name keeps it.
            for (int i = 0; i < task.taskRef.RequireListLength; i++)
            {
                if (string.IsNullOrEmpty(params2[i]))
                {
                    params2[i] = task.taskRef.RequireList(i).ToString();
                }
            }
            // The template key comes from taskBaseRef, which is a different config row from
            // taskRef, where the requirements are read.
            return SLGLanguageSqlite.instance.getLanguage(task.taskBaseRef.TaskDes, params2);
        }

        /// <summary>
        /// 任务跳转
        /// </summary>
        /// <param name="task"></param>
        public void TaskJumpGo(Task task)
        {
            int dungId = 0, refId = 0;
            // (-1, -1) marks "no position found". Each map branch counts the result as found when
            // either coordinate is non-negative.
            Vector2 pos = new Vector2(-1, -1);
            wearEquip = task.taskRef.TaskType == EnumTaskType.WearEquipment;
            enterTaskId = task.taskRef.Id;
            switch (task.taskRef.TaskType)
            {
                case EnumTaskType.PassLevel:
                    dungId = task.taskRef.RequireList(0);
                    LevelDoc levelDoc = LevelDocTable.LevelDocsByKey(dungId);
                    // If the target level is not open: an Elite level with Elite progress -1 shows
                    // a tip, opens the latest Normal chapter and returns. Any other locked level
                    // opens the currently open level of the same dungeon type instead.
                    if (Singleton<LevelMgr>.instance.IsOpenLevel(levelDoc, false) == false)
                    {
                        if (levelDoc.DungeonsType == EnumDungeonsType.Elite)
                        {
                            int progress = Singleton<LevelMgr>.instance.SceneProgress(EnumDungeonsType.Elite);
                            if (progress == -1)
                            {
                                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("LevelLockedDungeon"));
                                SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(EnumDungeonsType.Normal);
                                return;
                            }
                        }
                        int levelId = Singleton<LevelMgr>.instance.GetCurrentOpenLevel(levelDoc.DungeonsType);
                        LevelDoc doc = LevelDocTable.LevelDocsByKey(levelId);
                        SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>.instance.OpenLevelWnd(doc);
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>.instance.OpenLevelWnd(levelDoc);
                    }
                    break;
                case EnumTaskType.SingleBuildingUpgrade:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity();

                    refId = task.taskRef.RequireList(0);

                    // The building type's enum name is parsed into the same-named EnumFunctionType
                    // member. Enum.Parse throws ArgumentException when no member has that name.
                    EnumFunctionType enumFunction = (EnumFunctionType)Enum.Parse(typeof(EnumFunctionType), BuildingInfoTable.BuildingInfosByKey(refId).BuildingType.ToString());
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction, false))
                    {
                        // Picks the highest-level building of that type. Because the comparison is
                        // strict and level starts at 0, the first of equal levels wins and a
                        // building at level 0 is never chosen. When none is chosen, an error is
                        // logged.
                        List<BaseBuildingModel> list = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refId);
                        BaseBuildingModel building = null;
                        int level = 0;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].Level > level)
                            {
                                building = list[i];
                                level = list[i].Level;
                            }
                        }
                        if (building != null)
                        {
                            QuickSkipUi.OpenBulidingUpLevel(building);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("没有找到对应建筑ID:" + refId);
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(refId);
                    }
                    break;
                case EnumTaskType.MultipleBuildingsUpgrade:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity();
                    refId = task.taskRef.RequireList(1);
                    EnumFunctionType enumFunction2 = (EnumFunctionType)Enum.Parse(typeof(EnumFunctionType), BuildingInfoTable.BuildingInfosByKey(refId).BuildingType.ToString());
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction2, false))
                    {
                        // Requirements here are read as 0 = building count, 1 = building id and 2
                        // = target level. With fewer buildings than the count, the build shop
                        // opens. Otherwise the lowest-level building still below the target is
                        // upgraded; for example, a target of 5 with levels 5, 2 and 4 picks the
                        // level-2 building.
                        int count = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refId).Count;
                        if (count < task.taskRef.RequireList(0))
                        {
                            SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(refId);
                        }
                        else
                        {
                            List<BaseBuildingModel> list2 = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refId);
                            BaseBuildingModel building2 = null;
                            int level2 = Int32.MaxValue;
                            for (int i = 0; i < list2.Count; i++)
                            {
                                if (list2[i].Level >= task.taskRef.RequireList(2))
                                    continue;
                                if (list2[i].Level < level2)
                                {
                                    building2 = list2[i];
                                    level2 = list2[i].Level;
                                }
                            }
                            if (building2 != null)
                            {
                                QuickSkipUi.OpenBulidingUpLevel(building2);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("没有找到对应建筑ID:" + refId);
                            }
                        }
                    }
                    else
                    {
                        SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(refId);
                    }
                    break;
                case EnumTaskType.OrdnanceStudy:
                    refId = task.taskRef.RequireList(0);
                    enumFunction = EnumFunctionType.Ordnance;
                    // With the feature locked, nothing opens and the jump simply ends. refId is
                    // set but not used by this branch.
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction, true))
                    {
                        SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
                    }
                    break;
                case EnumTaskType.AstrologyStudy:
                    refId = task.taskRef.RequireList(0);
                    enumFunction = EnumFunctionType.PetSchool;
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction, true))
                    {
                        SLGBasicUIWnd<GUIWndAstrologyResearch, GUIMonoAstrologyResearch>.instance.OpenWnd(AstrologyDocTable.AstrologyDocsByKey(refId).PassiveType);
                    }
                    break;
                case EnumTaskType.HeroGather:
                case EnumTaskType.HeroGatherQuality:
                    enumFunction = EnumFunctionType.Altar;
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction, true))
                    {
                        SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.HeroUpgrade:
                case EnumTaskType.HeroRiseStar:
                case EnumTaskType.HeroRiseStage:
                case EnumTaskType.ForgeMaster:
                case EnumTaskType.WearEquipment:
                case EnumTaskType.EquipmentResonanceLevel:
                case EnumTaskType.MosaicRune:
                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                    break;
                case EnumTaskType.KillAssignWildMonsterTimes:
                    GUIWndMain.instance.showWnd(null);
                    // The monster search reports back through TaskCheckMonsterCallBack, which
                    // handles only the nothing-found case.
                    Singleton<WorldMapMgr>.instance.TaskCheckMonster(enterTaskId, TaskCheckMonsterCallBack);
                    break;
                case EnumTaskType.KillWildMonsterTimes:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    // The nearest monster position uses the same found rule as the pos sentinel
                    // above: either coordinate must be non-negative.
                    pos = Singleton<WorldMapResource>.instance.GetNearMonster();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskKillWildMonsterRemind"));
                    }
                    break;
                case EnumTaskType.AttackPlayerCity:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    pos = Singleton<WorldMapResource>.instance.GetNearPlayer();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskAttackPlayerCityRemind"));
                    }
                    break;
                case EnumTaskType.PassLevelTimes:
                    // Requirement 0 is narrowed to sbyte and read as the dungeon type. An Elite
                    // type with no progress returns early after showing the tip.
                    EnumDungeonsType dungType = (EnumDungeonsType)(sbyte)task.taskRef.RequireList(0);
                    if (dungType == EnumDungeonsType.Elite)
                    {
                        int progress = Singleton<LevelMgr>.instance.SceneProgress(dungType);
                        if (progress == -1)
                        {
                            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskCheckpointRemind"));
                            SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(EnumDungeonsType.Normal);
                            return;
                        }
                    }
                    // Opens the chapter screen for the dungeon type of the currently open level,
                    // not for a specific level from the task.
                    LevelDoc openLevelDoc = LevelDocTable.LevelDocsByKey(Singleton<LevelMgr>.instance.GetCurrentOpenLevel(dungType));
                    SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(openLevelDoc.DungeonsType);
                    break;
                case EnumTaskType.ResourceGather:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    dungId = task.taskRef.RequireList(0);
                    refId = task.taskRef.RequireList(1);
                    // Passes requirement 0 and requirement 1 as the two search arguments. The
                    // GatherAssignWildResource case below passes -1 as the first one.
                    pos = Singleton<WorldMapResource>.instance.GetNearRes(dungId, refId);
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskResourceFrequencyRemind"));
                    }
                    break;
                case EnumTaskType.GatherWildResource:
                case EnumTaskType.GatherAssignWildResourceFrequency://采集指定野外资源次数
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    pos = Singleton<WorldMapResource>.instance.GetNearRes();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskGatherAssignWildResourceRemind"));
                    }
                    break;
                case EnumTaskType.GatherAssignWildResource:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    refId = task.taskRef.RequireList(0);
                    pos = Singleton<WorldMapResource>.instance.GetNearRes(-1, refId);
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskResourceFrequencyRemind"));
                    }
                    break;
                case EnumTaskType.GatherCityResource:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity();
                    break;
                case EnumTaskType.HeroShopBuy:
                    refId = task.taskRef.RequireList(0);
                    SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.OpenWindow(ShopTable.ShopsByKey(refId).ShopType);
                    break;
                case EnumTaskType.RecruitSoldier:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Barracks, true))
                    {
                        // The soldier list opens for the barracks building found by type, using
                        // its BuildingUid.
                        QuickSkipUi.OpenSoliderListWnd(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks).BuildingUid);
                    }
                    break;
                case EnumTaskType.RecruitMagicSoldier:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.MagicBarracks, true))
                    {
                        QuickSkipUi.OpenSoliderListWnd(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks).BuildingUid);
                    }
                    break;
                case EnumTaskType.CureSoldier:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Hospital, true))
                    {
                        QuickSkipUi.OpenSoliderListWnd(Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital).BuildingUid);
                    }
                    break;
                case EnumTaskType.DiamondDraw:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Altar, true))
                    {
                        SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.EquipmentQuality:
                    GUIWndMain.instance.showWnd(null);
                    Singleton<WorldMapMgr>.instance.GoToWorldMap();                 
                    break;
                case EnumTaskType.TreasureQuality:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Froge, true))
                    {
                        SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.OpenWndEx();
                    }
                    break;
                case EnumTaskType.CastleAppointment:
                    SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>.instance.OpenWndEx();
                    break;
                case EnumTaskType.ArenaChallenge:
                case EnumTaskType.ArenaRanking:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Arena, true))
                    {
                        SLGBasicUIWnd<GUIWndArena, GUIMonoArena>.instance.OpenWnd();
                    }
                    break;
                case EnumTaskType.JoinLegion:
                    if (!Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
                    {
                        return;
                    }
                    SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                    break;
                case EnumTaskType.PubTask:
                case EnumTaskType.PubTaskFrequency:
                case EnumTaskType.RefreshPubTask:
                    if (!Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
                    {
                        return;
                    }
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance.showWnd(null);
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskHelpAccelerateRemind"));
                    }
                    break;
                case EnumTaskType.Legiondonate:
                    if (!Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
                    {
                        return;
                    }
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance.OpenWnd();
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskHelpAccelerateRemind"));
                    }
                    break;
                case EnumTaskType.HelpAccelerate:
                    if (!Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
                    {
                        return;
                    }
                    if (Singleton<GuildMgr>.instance.IsGuildMember())
                    {
                        SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance.OpenGuildHelpWnd();
                        Singleton<GuildMgr>.instance.Send_GCWriter_010_033_GuildHelpList();
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskHelpAccelerateRemind"));
                    }
                    break;
                case EnumTaskType.AttackCity:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    pos = Singleton<WorldMapCityMgr>.instance.GetNearWorldCity();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                    }
                    break;
                case EnumTaskType.EconomicsTalentUp:
                    SLGBasicUIWnd<GUIWndPlayerSKill, GUIMonoPlayerSKill>.instance.OpenWnd(1);
                    break;
                case EnumTaskType.StrategyTalentUp:
                    SLGBasicUIWnd<GUIWndPlayerSKill, GUIMonoPlayerSKill>.instance.OpenWnd(2);
                    break;
                case EnumTaskType.MovedCity:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    Singleton<WorldMapMgr>.instance.GoToWorldMap();
                    break;
                case EnumTaskType.PowerfulMax:
                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                    break;
                case EnumTaskType.EudallordBuff:
                    SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.showWnd(null);
                    break;
                case EnumTaskType.StrengthMax:
                    SLGBasicUIWnd<GUIWndPlayerStrengthPoint, GUIMonoPlayerStrengthPoint>.instance.showWnd(null);
                    break;
                case EnumTaskType.DevelopmentScience:
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Institute, true))
                    {
                        refId = task.taskRef.RequireList(0);
                        SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.OpenWnd(ScienceDocTable.ScienceDocsByKey(refId).ScienceId);
                    }
                    break;
                case EnumTaskType.HeroLineUp:
                    SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.showWnd(null);
                    break;
                case EnumTaskType.GarrisonWall:
                    SLGBasicUIWnd<GUIWndBuildingWall, GUIMonoBuildingWall>.instance.showWnd(null);
                    break;
                case EnumTaskType.CheckBattlefieldReport:
                    SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(true);
                    break;
                case EnumTaskType.UseArmisticeItem:
                    SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.showWnd(null);
                    break;
                case EnumTaskType.KillLevelWildMonsterTimes:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    Singleton<WorldMapMgr>.instance.TaskCheckMonster(enterTaskId, TaskCheckMonsterCallBack);
                    break;
                case EnumTaskType.ArbitrarilyOrdnanceStudy:
                    enumFunction = EnumFunctionType.Ordnance;
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction, true))
                    {
                        SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
                    }
                    break;
                case EnumTaskType.ArbitrarilyAstrologyStudy:
                    enumFunction = EnumFunctionType.PetSchool;
                    if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(enumFunction, true))
                    {
                        SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.showWnd(null);
                    }
                    break;
                case EnumTaskType.WearAstrology:
                    SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.showWnd(null);
                    break;
                case EnumTaskType.UnlockGround:
                    // Below the map's required player level, only the "IslandUnlock" tip is shown.
                    // Otherwise the action is queued after GoToMainCity with a 0.8 wait, or no
                    // wait when the view is already the main city.
                    int unlockMapId = task.taskRef.RequireList(0);
                    CityMap mapRefdata = CityMapTable.CityMapsByKey(unlockMapId);
                    if (Singleton<CharacterMgr>.instance.PlayerLevel >= mapRefdata.PlayerLevel)
                    {
                        float tmpWait = 0.8f;
                        if (WCGGUISceneMain.instance.viewType == SLGUIViewType.MAINCITY)
                        {
                            tmpWait = 0f;
                        }   
                        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity();
                        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(
                            () => {
                                // The unlock state is read when the queued action runs, not when
                                // it is queued. None and Fog move the camera to the map's
                                // configured position, Boss and Unlock open the challenge window,
                                // and any other state does nothing.
                                switch (Singleton<CityMapModel>.instance.CityMapIdDict[unlockMapId].UnLockState)
                                {
                                    case CityMapUnlockState.None:
                                    case CityMapUnlockState.Fog:
                                        Singleton<CityBuildCameraControl>.instance.MoveFocuUniform(new Vector3(mapRefdata.CameraPos.Value.X, mapRefdata.CameraPos.Value.Y, mapRefdata.CameraPos.Value.Z));
                                        break;
                                    case CityMapUnlockState.Boss:
                                    case CityMapUnlockState.Unlock:
                                        SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.OpenWnd(mapRefdata);
                                        break;
                                }
                             }), tmpWait);
                    }
                    else
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("IslandUnlock"));
                    }
                    break;
                case EnumTaskType.SpecialBuildingUpgrade:
                    SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.OpenWnd(8);
                    break;
                case EnumTaskType.RecruitAllSoldier:
                    QuickSkipUi.OpenSoliderListWnd();
                    break;
                case EnumTaskType.VisitTimes:
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
                    pos = Singleton<WorldMapCityMgr>.instance.GetNearCanVisitWorldCity();
                    if (pos.x >= 0 || pos.y >= 0)
                    {
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false);
                    }
                    else
                    {
                        Singleton<WorldMapMgr>.instance.GoToWorldMap();
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskVisitTimesRemind"));
                    }
                    break;
                // Unhandled types log an error and leave the UI as it is, but wearEquip and
                // enterTaskId have already been set.
                default:
                    EnumTaskType tempType = task.taskRef.TaskType;
                    UnityEngine.Debug.LogError(tempType.ToString() + " is null, task id :" + task.refId);
                    break;
            }
        }

        /// <summary>
        /// A monster id of 0 means no monster was found: the world map opens with a reminder tip.
        /// Any other id leaves the result to TaskCheckMonster.
        /// </summary>
        private void TaskCheckMonsterCallBack(long _monsterID)
        {
            if (_monsterID == 0)
            {
                Singleton<WorldMapMgr>.instance.GoToWorldMap();
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TaskKillWildMonsterRemind"));
            }
        }

        /// <summary>
        /// Walks backwards through each level's last PreLevelID entry until it reaches an open
        /// level. Example: 103 → 102 → 101 with only 101 open returns 101 after two steps. A level
        /// with no usable predecessor is not advanced, so the loop only ends when the counter
        /// reaches LevelDocTable.Count; it then logs and returns the last level visited.
        /// </summary>
        private LevelDoc GetLevelByPre(LevelDoc _levelRef)
        {
            LevelDoc prelevelDoc = _levelRef;
            bool isFind = false;
            int num = 0;
            while (!isFind)
            {
                if (prelevelDoc.PreLevelIDLength > 0 && prelevelDoc.PreLevelID(prelevelDoc.PreLevelIDLength - 1) != 0)
                {
                    prelevelDoc = LevelDocTable.LevelDocsByKey(prelevelDoc.PreLevelID(prelevelDoc.PreLevelIDLength - 1));
                    isFind = Singleton<LevelMgr>.instance.IsOpenLevel(prelevelDoc, false);
                }
                num++;
                if (num >= LevelDocTable.Count)
                {
                    UnityEngine.Debug.LogError("关卡配置表错误，未找到前置关卡。关卡ID：" + _levelRef.Id);
                    break;
                }
            }

            return prelevelDoc;
        }

        /// <summary>
        /// 是是还有任务红点
        /// </summary>
        public bool IsHaveTaskRed()
        {
            return IsHaveMainLineRed() || IsHaveActivityRed();
        }

        /// <summary>
        /// True as soon as any main-line task is in state Reach. Received tasks were removed from
        /// the dictionary, so they never count.
        /// </summary>
        public bool IsHaveMainLineRed()
        {
            foreach (Task task in mainLineTaskDic.Values)
            {
                if (task.state == TaskStatusType.Reach)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks activity tasks first, then activity boxes. A single Reach entry in either is
        /// enough.
        /// </summary>
        public bool IsHaveActivityRed()
        {
            foreach (Task task in activityTaskDic.Values)
            {
                if (task.state == TaskStatusType.Reach)
                {
                    return true;
                }
            }
            foreach (ActivityTaskBox box in activityBoxDic.Values)
            {
                if (box.state == TaskStatusType.Reach)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty guide list gives false even when the chapter reward is reachable. Otherwise any
        /// reached guide task, or a reachable chapter reward, gives true.
        /// </summary>
        public bool IsHaveGuideTaskRed()
        {
            if (guideTaskList.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < guideTaskList.Count; i++)
            {
                if (guideTaskList[i].state == TaskStatusType.Reach)
                {
                    return true;
                }
            }
            return recGuideTaskReward == TaskStatusType.Reach;
        }

        /// <summary>
        /// True while any guide task is not received, or, when all are received, while the chapter
        /// reward is not yet received. An empty list gives false.
        /// </summary>
        public bool IsHaveGuideTask()
        {
            if (guideTaskList.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < guideTaskList.Count; i++)
            {
                if (guideTaskList[i].state != TaskStatusType.Recieved)
                {
                    return true;
                }
            }
            return recGuideTaskReward != TaskStatusType.Recieved;
        }

        /// <summary>
        /// Counts guide tasks in the list that are not received. The chapter reward and entries
        /// that exist only in guideTaskDic are not counted.
        /// </summary>
        public int GetGuideTaskNum()
        {
            int count = 0;
            for (int i = 0; i < guideTaskList.Count; i++)
            {
                if (guideTaskList[i].state != TaskStatusType.Recieved)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// A notice for the current chapter is ignored unless its reward stage is 2. When
        /// HasRecReard is false, the reward window for the current chapter opens first and the new
        /// chapter values are only stored in its callback, so they keep their old values until
        /// then. Otherwise they are stored at once, an event is sent and a tutorial check is
        /// requested. In both paths HasRecReard becomes true only when the notice's chapter equals
        /// the one current beforehand; for example, current 3 with notice 4 gives false and chapter
        /// 4.
        /// </summary>
        public void RecUpdateChapter(GC2GS_100_039_ChapterTaskInfoNoticeRes _msg)
        {
            if(_msg.getChapterId() == curGuideTaskChapter && _msg.getRewardStage() != 2)
                return;

            if (HasRecReard == false)
            {
                // The callback captures _msg and runs later. It sends no UPDATE_GUIDE_TASK event
                // and requests no tutorial trigger, unlike the immediate branch.
                SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>.instance.OpenWindow(curGuideTaskChapter,() => {
                    HasRecReard = curGuideTaskChapter == _msg.getChapterId();
                    curGuideTaskChapter = _msg.getChapterId();
                    recGuideTaskReward = (TaskStatusType)_msg.getRewardStage();
                });
            }
            else
            {
                HasRecReard = curGuideTaskChapter == _msg.getChapterId();
                curGuideTaskChapter = _msg.getChapterId();
                recGuideTaskReward = (TaskStatusType)_msg.getRewardStage();
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK);
                // The tutorial request comes after the event, so it runs once the guide state has
                // been updated.
                Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
            }

        }
    }
}
