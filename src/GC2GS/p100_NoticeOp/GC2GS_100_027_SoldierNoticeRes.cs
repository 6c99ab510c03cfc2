/*
 * Serializes a list of GC2GS_SoldierInfo under the order pair 100/27. The list is an int count
 * followed by each soldier's own encoding. readPackage rebuilds the list by creating and filling
 * one new element per counted entry.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_027 SoldierNoticeRes.
    /// </summary>
    public class GC2GS_100_027_SoldierNoticeRes : _IALProtocolStructure
    {
        private List<GC2GS_SoldierInfo> _m_soldiers;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 27; }

        public List<GC2GS_SoldierInfo> getSoldiers() { return _m_soldiers; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list is written as count 0 with no elements, so the reader always ends up
            // with a list. For example, two soldiers produce count 2 followed by two element
            // encodings.
            _buf.putInt(null == _m_soldiers ? 0 : _m_soldiers.Count);
            for (int i = 0; null != _m_soldiers && i < _m_soldiers.Count; i++)
            {
                _m_soldiers[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int soldiersCount = _buf.getInt();
            // A negative count makes the List constructor throw ArgumentOutOfRangeException. A
            // count of 0 gives an empty list.
            _m_soldiers = new List<GC2GS_SoldierInfo>(soldiersCount);
            for (int i = 0; i < soldiersCount; i++)
            {
                GC2GS_SoldierInfo item = new GC2GS_SoldierInfo();
                item.readPackage(_buf);
                _m_soldiers.Add(item);
            }
        }
    }
}
