/*
 * Carries a task's id, current counter and state as three ints in that order. There are no
 * setters, so readPackage is the only writer of the fields, and writePackage must keep the same
 * order for a round trip to work.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One task's progress: its table id, its counter and its state (TaskStatusType).
    /// </summary>
    public class GC2GS_TaskInfo
    {
        private int _m_taskId;
        private int _m_curValue;
        private int _m_state;

        public int getTaskId() { return _m_taskId; }
        public int getCurValue() { return _m_curValue; }
        public int getState() { return _m_state; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_taskId);
            _buf.putInt(_m_curValue);
            _buf.putInt(_m_state);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_taskId = _buf.getInt();
            _m_curValue = _buf.getInt();
            _m_state = _buf.getInt();
        }
    }
}
