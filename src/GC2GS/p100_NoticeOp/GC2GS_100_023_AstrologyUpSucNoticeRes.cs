/*
 * Sends an astrology id and a level as two ints under the order pair 100/23. writePackage and
 * readPackage keep the same order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_023 AstrologyUpSucNoticeRes.
    /// </summary>
    public class GC2GS_100_023_AstrologyUpSucNoticeRes : _IALProtocolStructure
    {
        private int _m_astrologyId;
        private int _m_level;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 23; }

        public int getAstrologyId() { return _m_astrologyId; }
        public int getLevel() { return _m_level; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_astrologyId);
            _buf.putInt(_m_level);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The id comes first, then the level. Both are ints, so a mismatch would swap them
            // without any error.
            _m_astrologyId = _buf.getInt();
            _m_level = _buf.getInt();
        }
    }
}
