/*
 * Response for main order 10, sub order 61: a result code followed by a count-prefixed list of
 * task records. Each record serializes itself into the same buffer, one after another.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_061 GuildGoalInfoRes.
    /// </summary>
    public class GC2GS_010_061_GuildGoalInfoRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private List<GC2GS_GuildTaskInfo> _m_taskList;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 61; }

        public int getResultCode() { return _m_resultCode; }
        public List<GC2GS_GuildTaskInfo> getTaskList() { return _m_taskList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            // A null list is written as count 0 with no records. A list of 4 tasks writes 4 and
            // then four records.
            _buf.putInt(null == _m_taskList ? 0 : _m_taskList.Count);
            for (int i = 0; null != _m_taskList && i < _m_taskList.Count; i++)
            {
                _m_taskList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            // The count decides how many records are read. A count of 0 gives an empty list, not
            // null, and a negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            int taskListCount = _buf.getInt();
            _m_taskList = new List<GC2GS_GuildTaskInfo>(taskListCount);
            for (int i = 0; i < taskListCount; i++)
            {
                GC2GS_GuildTaskInfo item = new GC2GS_GuildTaskInfo();
                item.readPackage(_buf);
                _m_taskList.Add(item);
            }
        }
    }
}
