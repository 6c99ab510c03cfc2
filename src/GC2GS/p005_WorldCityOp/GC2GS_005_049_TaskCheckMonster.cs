/*
 * Sends a task monster check carrying only one int task id, under main order 5 and sub order 49.
 * Each pack method moves that single value.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_049 TaskCheckMonster.
    /// </summary>
    public class GC2GS_005_049_TaskCheckMonster : _IALProtocolStructure
    {
        private int _m_taskId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 49; }

        public int getTaskId() { return _m_taskId; }
        public void setTaskId(int _taskId) { _m_taskId = _taskId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_taskId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_taskId = _buf.getInt();
        }
    }
}
