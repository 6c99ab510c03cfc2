/*
 * Reply 28/1 holding a list of activity summaries, written as a count and then each summary
 * through its own writePackage, and rebuilt by readPackage into a new list. No setter exists, so
 * only decoding fills it.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>
    /// GS -> GC 028_001 ActivitySummaryInfoRes.
    /// </summary>
    public class GC2GS_028_001_ActivitySummaryInfoRes : _IALProtocolStructure
    {
        private List<GC2GS_ActivitySummary> _m_infos;

        public byte getMainOrder() { return 28; }
        public byte getSubOrder() { return 1; }

        public List<GC2GS_ActivitySummary> getInfos() { return _m_infos; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list goes out as count 0; decoding that gives an empty list, not null.
            _buf.putInt(null == _m_infos ? 0 : _m_infos.Count);
            for (int i = 0; null != _m_infos && i < _m_infos.Count; i++)
            {
                _m_infos[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int infosCount = _buf.getInt();
            // The count doubles as capacity; a negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            _m_infos = new List<GC2GS_ActivitySummary>(infosCount);
            for (int i = 0; i < infosCount; i++)
            {
                GC2GS_ActivitySummary item = new GC2GS_ActivitySummary();
                item.readPackage(_buf);
                _m_infos.Add(item);
            }
        }
    }
}
