/*
 * Request to speed up an apparatus, carrying its id, a speed type, an item id and an item count,
 * all ints, under orders 3/13. The setters fill the fields before writePackage writes them in
 * declaration order, and readPackage reads them back the same way. No field is checked, so the
 * item pair goes out as given, or as 0 and 0 if never set.
 */
using ALBasicProtocolPack;

namespace GC2GS.p003_CharacterOp
{
    /// <summary>
    /// GC -> GS 003_013 SpeedApparatus.
    /// </summary>
    public class GC2GS_003_013_SpeedApparatus : _IALProtocolStructure
    {
        private int _m_apparatusId;
        private int _m_speedType;
        private int _m_itemId;
        private int _m_itemCount;

        public byte getMainOrder() { return 3; }
        public byte getSubOrder() { return 13; }

        public int getApparatusId() { return _m_apparatusId; }
        public void setApparatusId(int _apparatusId) { _m_apparatusId = _apparatusId; }
        public int getSpeedType() { return _m_speedType; }
        public void setSpeedType(int _speedType) { _m_speedType = _speedType; }
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _itemId) { _m_itemId = _itemId; }
        public int getItemCount() { return _m_itemCount; }
        public void setItemCount(int _itemCount) { _m_itemCount = _itemCount; }

        /// <summary>
        /// Four ints in a fixed order. Since every field has the same width, a swapped pair in
        /// either method would still decode without error but would put, for example, the item
        /// count into the item id.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_apparatusId);
            _buf.putInt(_m_speedType);
            _buf.putInt(_m_itemId);
            _buf.putInt(_m_itemCount);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_apparatusId = _buf.getInt();
            _m_speedType = _buf.getInt();
            _m_itemId = _buf.getInt();
            _m_itemCount = _buf.getInt();
        }
    }
}
