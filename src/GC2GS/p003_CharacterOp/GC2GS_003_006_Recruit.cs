/*
 * Client request to recruit, carrying a recruit type, a soldier id, a count and a building uid.
 * The caller fills these with the setters, and writePackage sends them as three ints followed by
 * one long. readPackage restores them in the same order. Nothing here checks the values, so any
 * count, including zero or a negative, passes through unchanged.
 */
using ALBasicProtocolPack;

namespace GC2GS.p003_CharacterOp
{
    /// <summary>
    /// GC -> GS 003_006 Recruit.
    /// </summary>
    public class GC2GS_003_006_Recruit : _IALProtocolStructure
    {
        private int _m_recruitType;
        private int _m_soldierId;
        private int _m_count;
        private long _m_buildingUid;

        public byte getMainOrder() { return 3; }
        public byte getSubOrder() { return 6; }

        public int getRecruitType() { return _m_recruitType; }
        public void setRecruitType(int _recruitType) { _m_recruitType = _recruitType; }
        public int getSoldierId() { return _m_soldierId; }
        public void setSoldierId(int _soldierId) { _m_soldierId = _soldierId; }
        public int getCount() { return _m_count; }
        public void setCount(int _count) { _m_count = _count; }
        public long getBuildingUid() { return _m_buildingUid; }
        public void setBuildingUid(long _buildingUid) { _m_buildingUid = _buildingUid; }

        /// <summary>
        /// The long building uid goes last. Moving it would change where readPackage finds every
        /// field after it.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_recruitType);
            _buf.putInt(_m_soldierId);
            _buf.putInt(_m_count);
            _buf.putLong(_m_buildingUid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_recruitType = _buf.getInt();
            _m_soldierId = _buf.getInt();
            _m_count = _buf.getInt();
            _m_buildingUid = _buf.getLong();
        }
    }
}
