/*
 * Serializes a list of GC2GS_TimerInfo under the order pair 100/28. writePackage writes an int
 * count and then each timer's own encoding. readPackage reads the count, then that many timers in
 * order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_028 TimerInfoNoticeRes.
    /// </summary>
    public class GC2GS_100_028_TimerInfoNoticeRes : _IALProtocolStructure
    {
        private List<GC2GS_TimerInfo> _m_timers;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 28; }

        public List<GC2GS_TimerInfo> getTimers() { return _m_timers; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list goes out as count 0, so the receiver gets an empty list. Four timers,
            // for example, produce count 4 followed by four timer encodings.
            _buf.putInt(null == _m_timers ? 0 : _m_timers.Count);
            for (int i = 0; null != _m_timers && i < _m_timers.Count; i++)
            {
                _m_timers[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int timersCount = _buf.getInt();
            // The count becomes the list's capacity. A negative count throws
            // ArgumentOutOfRangeException here, before any element is read.
            _m_timers = new List<GC2GS_TimerInfo>(timersCount);
            for (int i = 0; i < timersCount; i++)
            {
                GC2GS_TimerInfo item = new GC2GS_TimerInfo();
                item.readPackage(_buf);
                _m_timers.Add(item);
            }
        }
    }
}
