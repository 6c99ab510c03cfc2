/*
 * Serializes a list of GC2GS_TaskInfo under the order pair 100/40. It is written as an int count
 * followed by each task's own encoding. readPackage reads the count, then creates and fills one
 * task per entry in order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_040 TutorialTaskNoticeRes.
    /// </summary>
    public class GC2GS_100_040_TutorialTaskNoticeRes : _IALProtocolStructure
    {
        private List<GC2GS_TaskInfo> _m_taskInfos;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 40; }

        public List<GC2GS_TaskInfo> getTaskInfos() { return _m_taskInfos; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list goes out as count 0, so the reader gets an empty list, not null. For
            // example, two tasks produce count 2 and then two task encodings.
            _buf.putInt(null == _m_taskInfos ? 0 : _m_taskInfos.Count);
            for (int i = 0; null != _m_taskInfos && i < _m_taskInfos.Count; i++)
            {
                _m_taskInfos[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int taskInfosCount = _buf.getInt();
            // A count of 0 gives an empty list, and a negative count makes the List constructor
            // throw ArgumentOutOfRangeException.
            _m_taskInfos = new List<GC2GS_TaskInfo>(taskInfosCount);
            for (int i = 0; i < taskInfosCount; i++)
            {
                GC2GS_TaskInfo item = new GC2GS_TaskInfo();
                // Each task reads its own fields from the shared buffer, moving the position on
                // for the next task.
                item.readPackage(_buf);
                _m_taskInfos.Add(item);
            }
        }
    }
}
