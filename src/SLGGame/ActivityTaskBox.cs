using GC2GS;

namespace SLGGame
{
    /// <summary>A chest of the daily activity bar: which one and whether it can be or was opened.</summary>
    public class ActivityTaskBox
    {
        public int boxId;
        public TaskStatusType state;

        public void SetData(GC2GS_ActivityTaskBoxInfo _info)
        {
            boxId = _info.getBoxId();
            state = (TaskStatusType)_info.getState();
        }
    }
}
