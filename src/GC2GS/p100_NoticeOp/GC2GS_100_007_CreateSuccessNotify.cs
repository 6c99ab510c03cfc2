/*
 * Notice 100/7 sent when a building is created: a long uid, an int building id, then int x and y
 * positions, decoded in that order and exposed through getters only.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_007 CreateSuccessNotify.
    /// </summary>
    public class GC2GS_100_007_CreateSuccessNotify : _IALProtocolStructure
    {
        private long _m_buildingUid;
        private int _m_buildingId;
        private int _m_posX;
        private int _m_posY;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 7; }

        public long getBuildingUid() { return _m_buildingUid; }
        public int getBuildingId() { return _m_buildingId; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_buildingUid);
            _buf.putInt(_m_buildingId);
            // X comes before Y: a building at (5, 9) is written as 5 then 9, and reversing one
            // side would place it at (9, 5).
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_buildingUid = _buf.getLong();
            _m_buildingId = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
        }
    }
}
