/*
 * Wraps one GC2GS_TaskInfo under the order pair 100/30. Serialization in both directions is handed
 * to that object's writePackage and readPackage.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_030 UpdateTaskNoticeRes.
    /// </summary>
    public class GC2GS_100_030_UpdateTaskNoticeRes : _IALProtocolStructure
    {
        private GC2GS_TaskInfo _m_newTaskInfo;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 30; }

        public GC2GS_TaskInfo getNewTaskInfo() { return _m_newTaskInfo; }

        /// <summary>
        /// When the field is null, a fresh default GC2GS_TaskInfo is written in its place, so the
        /// reader always finds a full task record to parse.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            (_m_newTaskInfo ?? new GC2GS_TaskInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // A new instance replaces any earlier one before reading.
            _m_newTaskInfo = new GC2GS_TaskInfo();
            _m_newTaskInfo.readPackage(_buf);
        }
    }
}
