/*
 * Notice 100/4 after a successful cure, with the same uid, soldier id and count layout as 100/3
 * and told apart only by its sub order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_004 CureSucNotice.
    /// </summary>
    public class GC2GS_100_004_CureSucNotice : _IALProtocolStructure
    {
        private long _m_buildingUid;
        private int _m_soldierId;
        private int _m_count;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 4; }

        public long getBuildingUid() { return _m_buildingUid; }
        public int getSoldierId() { return _m_soldierId; }
        public int getCount() { return _m_count; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The long uid must be read before the two ints; there are getters only, so an
            // undecoded instance writes zeros for all three.
            _buf.putLong(_m_buildingUid);
            _buf.putInt(_m_soldierId);
            _buf.putInt(_m_count);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_buildingUid = _buf.getLong();
            _m_soldierId = _buf.getInt();
            _m_count = _buf.getInt();
        }
    }
}
