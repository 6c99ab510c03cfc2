/*
 * Notice 100/1 sent when a building's upgrade succeeds: a long building uid, then an int building
 * id and an int level, all set only through readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_001 UpgradeSuccessNotify.
    /// </summary>
    public class GC2GS_100_001_UpgradeSuccessNotify : _IALProtocolStructure
    {
        private long _m_buildingUid;
        private int _m_buildingId;
        private int _m_level;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 1; }

        public long getBuildingUid() { return _m_buildingUid; }
        public int getBuildingId() { return _m_buildingId; }
        public int getLevel() { return _m_level; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The long uid goes first and the two ints after it; readPackage must call getLong
            // before the two getInt calls or every value would be misread.
            _buf.putLong(_m_buildingUid);
            _buf.putInt(_m_buildingId);
            _buf.putInt(_m_level);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_buildingUid = _buf.getLong();
            _m_buildingId = _buf.getInt();
            _m_level = _buf.getInt();
        }
    }
}
