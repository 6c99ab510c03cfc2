namespace SLGGame
{
    /// <summary>
    /// The reward stage of the guide chapter under the name the main window reads: the stage is a
    /// task status (TaskNewMgr.recGuideTaskReward), and "not received" is the claimable one.
    /// </summary>
    public static class TaskReceiveType
    {
        public const TaskStatusType NotReceived = TaskStatusType.Reach;
    }
}
