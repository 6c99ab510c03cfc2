/*
 * Asks for another player's base info by uid. The caller sets the uid, writePackage sends it as
 * one long, and readPackage reads it back.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_006 GetOtherBaseInfo.
    /// </summary>
    public class GC2GS_001_006_GetOtherBaseInfo : _IALProtocolStructure
    {
        private long _m_uid;

        /// <summary>
        /// GC2GS_001_006_GetOtherBaseInfoRes returns the same main order 1 and sub order 6.
        /// </summary>
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 6; }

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
