/*
 * Serializes a list of GC2GS_PassiveEffectInfo under the order pair 100/22. The list goes out as
 * an int count followed by each element's own writePackage output. readPackage reads the count,
 * then builds and fills that many new elements in order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_022 PassiveEffectInfosNoticeRes.
    /// </summary>
    public class GC2GS_100_022_PassiveEffectInfosNoticeRes : _IALProtocolStructure
    {
        private List<GC2GS_PassiveEffectInfo> _m_effects;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 22; }

        public List<GC2GS_PassiveEffectInfo> getEffects() { return _m_effects; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list is sent as count 0 with no elements, so the reader gets an empty list,
            // not null. For example, three effects produce the count 3 followed by three element
            // encodings.
            _buf.putInt(null == _m_effects ? 0 : _m_effects.Count);
            for (int i = 0; null != _m_effects && i < _m_effects.Count; i++)
            {
                _m_effects[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int effectsCount = _buf.getInt();
            // The count sets the list's starting capacity. A count of 0 yields an empty list, and
            // a negative count makes the List constructor throw ArgumentOutOfRangeException.
            _m_effects = new List<GC2GS_PassiveEffectInfo>(effectsCount);
            for (int i = 0; i < effectsCount; i++)
            {
                GC2GS_PassiveEffectInfo item = new GC2GS_PassiveEffectInfo();
                // Each element reads its own fields from the shared buffer, which moves the read
                // position on for the next element.
                item.readPackage(_buf);
                _m_effects.Add(item);
            }
        }
    }
}
