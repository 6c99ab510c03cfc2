/*
 * Packs message 24/2, which carries a task id. The factory sets it, and writePackage and
 * readPackage move it as a single int.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 024_002 GainTaskReward; make_024_002_GainTaskReward builds it.
    /// </summary>
    public class GCWriter_024_002_GainTaskReward : _IALProtocolStructure
    {
        private int _m_taskId;

        public byte getMainOrder() { return 24; }
        public byte getSubOrder() { return 2; }

        public int getTaskId() { return _m_taskId; }

        public static GCWriter_024_002_GainTaskReward make_024_002_GainTaskReward(int _taskId)
        {
            GCWriter_024_002_GainTaskReward mes = new GCWriter_024_002_GainTaskReward();
            mes._m_taskId = _taskId;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The task id is written as an int, not a long. readPackage reads it back with getInt,
            // so both sides must keep the same width.
            _buf.putInt(_m_taskId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_taskId = _buf.getInt();
        }
    }
}
