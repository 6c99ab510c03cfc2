/*
 * Serialises an item id and count as two ints and reads them back in that order. The fields have
 * no setters, so readPackage alone fills them.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// An item and its count.
    /// </summary>
    public class GC2GS_ItemInfo
    {
        private int _m_itemId;
        private int _m_count;

        public int getItemId() { return _m_itemId; }
        public int getCount() { return _m_count; }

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
