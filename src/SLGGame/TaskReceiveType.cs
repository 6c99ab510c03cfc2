namespace SLGGame
{
    /// <summary>
    /// The reward states of a chapter as a receive state: NotReceived is a reward reached and not yet taken.
    /// </summary>
    public static class TaskReceiveType
    {
        public const TaskStatusType NotReceived = TaskStatusType.Reach;
    }
}
