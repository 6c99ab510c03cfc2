/*
 * Carries an item id and a count as two ints under main order 6, sub order 1. make_006_001_ItemUse
 * sets both, writePackage puts them id first, and readPackage takes them back in that order.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 006_001 ItemUse; make_006_001_ItemUse builds it.
    /// </summary>
    public class GCWriter_006_001_ItemUse : _IALProtocolStructure
    {
        private int _m_itemId;
        private int _m_count;

        public byte getMainOrder() { return 6; }
        public byte getSubOrder() { return 1; }

        public int getItemId() { return _m_itemId; }
        public int getCount() { return _m_count; }

        public static GCWriter_006_001_ItemUse make_006_001_ItemUse(int _itemId, int _count)
        {
            GCWriter_006_001_ItemUse mes = new GCWriter_006_001_ItemUse();
            mes._m_itemId = _itemId;
            mes._m_count = _count;
            return mes;
        }

        /// <summary>
        /// The id must go before the count, because readPackage reads them in that order; changing
        /// one side alone would swap the two values.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_itemId);
            _buf.putInt(_m_count);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_itemId = _buf.getInt();
            _m_count = _buf.getInt();
        }
    }
}
