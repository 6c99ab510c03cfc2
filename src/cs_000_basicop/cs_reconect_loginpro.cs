/*
 * Protocol message with main order 0 and sub order 1 that carries a uid and a relogin key, written
 * as a long followed by a string.
 */
using ALBasicProtocolPack;

namespace cs_000_basicop
{
    /// <summary>
    /// GC -> server 000_001: resume a session on a new connection with its relogin key.
    /// </summary>
    public class cs_reconect_loginpro : _IALProtocolStructure
    {
        private long _m_uid;
        private string _m_reloginKey;

        public byte getMainOrder() { return 0; }
        public byte getSubOrder() { return 1; }

        public long getUid() { return _m_uid; }
        public void setUid(long _uid) { _m_uid = _uid; }
        public string getReloginKey() { return _m_reloginKey; }
        public void setReloginKey(string _reloginKey) { _m_reloginKey = _reloginKey; }

        /// <summary>
        /// This order must match readPackage and the peer's reader, or the key would be read from
        /// the uid's bytes.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_reloginKey);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_reloginKey = _buf.getString();
        }
    }
}
