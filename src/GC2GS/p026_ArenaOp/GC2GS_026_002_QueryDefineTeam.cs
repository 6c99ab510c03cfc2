/*
 * Request 26/2 to query a defence team, addressed by one long uid that setUid fills and that is
 * the message's entire body.
 */
using ALBasicProtocolPack;

namespace GC2GS.p026_ArenaOp
{
    /// <summary>
    /// GC -> GS 026_002 QueryDefineTeam.
    /// </summary>
    public class GC2GS_026_002_QueryDefineTeam : _IALProtocolStructure
    {
        /// <summary>
        /// Left unset, the uid is zero and is sent as zero.
        /// </summary>
        private long _m_uid;

        public byte getMainOrder() { return 26; }
        public byte getSubOrder() { return 2; }

        public long getUid() { return _m_uid; }
        public void setUid(long _uid) { _m_uid = _uid; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
