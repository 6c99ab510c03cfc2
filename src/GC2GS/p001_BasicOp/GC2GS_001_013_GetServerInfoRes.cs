/*
 * Reply to GetServerInfo carrying one int server id under the same orders 1/13. getServerId
 * returns whatever readPackage last stored, or 0 before any read.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_013 GetServerInfoRes.
    /// </summary>
    public class GC2GS_001_013_GetServerInfoRes : _IALProtocolStructure
    {
        private int _m_serverId;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 13; }

        public int getServerId() { return _m_serverId; }

        /// <summary>
        /// The whole payload is this single int.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_serverId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_serverId = _buf.getInt();
        }
    }
}
