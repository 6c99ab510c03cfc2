/*
 * Request for main order 12, sub order 3, naming a long uid and an int team id. The sender fills
 * them through the setters before writePackage, and the receiver recovers them through
 * readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p012_GarrisonTeamOp
{
    /// <summary>
    /// GC -> GS 012_003 TeamRepatriated.
    /// </summary>
    public class GC2GS_012_003_TeamRepatriated : _IALProtocolStructure
    {
        private long _m_uid;
        private int _m_teamId;

        public byte getMainOrder() { return 12; }
        public byte getSubOrder() { return 3; }

        public long getUid() { return _m_uid; }
        public void setUid(long _uid) { _m_uid = _uid; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }

        /// <summary>
        /// The long comes before the int, in the same order readPackage expects.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putInt(_m_teamId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_teamId = _buf.getInt();
        }
    }
}
