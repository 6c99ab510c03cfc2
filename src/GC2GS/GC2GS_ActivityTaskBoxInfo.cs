using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One activity box of the daily tasks and its state (TaskStatusType).
    /// </summary>
    public class GC2GS_ActivityTaskBoxInfo
    {
        private int _m_boxId;
        private int _m_state;

        public int getBoxId() { return _m_boxId; }
        public int getState() { return _m_state; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_boxId);
            _buf.putInt(_m_state);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_boxId = _buf.getInt();
            _m_state = _buf.getInt();
        }
    }
}
