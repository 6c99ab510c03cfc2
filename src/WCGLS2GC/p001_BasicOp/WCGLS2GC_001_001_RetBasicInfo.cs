/*
 * Login server reply with order pair 1/1 that carries one 64-bit uid. Both package methods move
 * that single long, so the two ends must agree on it.
 */
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
    /// <summary>
    /// LS 001_001: the account's basic info (its uid) after the login.
    /// </summary>
    public class WCGLS2GC_001_001_RetBasicInfo : _IALProtocolStructure
    {
        /// <summary>
        /// Holds 0 until setUid or readPackage sets it.
        /// </summary>
        private long _m_uid;

        public WCGLS2GC_001_001_RetBasicInfo()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 1;
        }

        public long getUid()
        {
            return _m_uid;
        }

        public void setUid(long _uid)
        {
            _m_uid = _uid;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
        }
    }
}
