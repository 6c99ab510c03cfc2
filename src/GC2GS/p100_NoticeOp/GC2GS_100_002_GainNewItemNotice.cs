/*
 * Notice 100/2 listing gained items as a count followed by each GC2GS_ItemInfo encoded by that
 * type; readPackage rebuilds a new list. Its layout matches DeleteItemNotice 100/6.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_002 GainNewItemNotice.
    /// </summary>
    public class GC2GS_100_002_GainNewItemNotice : _IALProtocolStructure
    {
        private List<GC2GS_ItemInfo> _m_items;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 2; }

        public List<GC2GS_ItemInfo> getItems() { return _m_items; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list is sent as count 0 and decodes as an empty list.
            _buf.putInt(null == _m_items ? 0 : _m_items.Count);
            for (int i = 0; null != _m_items && i < _m_items.Count; i++)
            {
                _m_items[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int itemsCount = _buf.getInt();
            // Count 0 gives an empty list; a negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            _m_items = new List<GC2GS_ItemInfo>(itemsCount);
            for (int i = 0; i < itemsCount; i++)
            {
                GC2GS_ItemInfo item = new GC2GS_ItemInfo();
                item.readPackage(_buf);
                _m_items.Add(item);
            }
        }
    }
}
