/*
 * Notice under orders 1/16 carrying one int named season. readPackage fills it and getSeason
 * returns it.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_016 ForceOfflineNoticeRes.
    /// </summary>
    public class GC2GS_001_016_ForceOfflineNoticeRes : _IALProtocolStructure
    {
        private int _m_season;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 16; }

        public int getSeason() { return _m_season; }

        /// <summary>
        /// The payload is just this int; no other field is sent.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_season);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_season = _buf.getInt();
        }
    }
}
