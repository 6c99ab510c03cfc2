using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// A task the server tracks for the player: its table row, how far it is and whether its
    /// reward is reachable or taken.
    /// </summary>
    public class Task
    {
        public int refId;
        public int curValue;
        public TaskStatusType state;
        public TaskListDoc taskRef;

        /// <summary>The row the task's text comes from (the task's own row).</summary>
        public TaskListDoc taskBaseRef
        {
            get { return taskRef; }
        }

        /// <summary>Whether the recommend table lists this task.</summary>
        public bool isRecommend
        {
            get { return Singleton<TaskNewMgr>.instance.allRecommonList.Contains(refId); }
        }

        /// <summary>The amount the task asks for (its last requirement).</summary>
        public int maxValue
        {
            get { return taskRef.RequireListLength > 0 ? taskRef.RequireList(taskRef.RequireListLength - 1) : 0; }
        }

        public void SetData(GC2GS_TaskInfo _info)
        {
            refId = _info.getTaskId();
            curValue = _info.getCurValue();
            state = (TaskStatusType)_info.getState();
            taskRef = TaskListDocTable.TaskListDocsByKey(refId);
        }
    }
}
