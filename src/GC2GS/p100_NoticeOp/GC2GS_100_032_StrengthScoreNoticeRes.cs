/*
 * Carries one long power value under the order pair 100/32. It is written with putLong and read
 * with getLong.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_032 StrengthScoreNoticeRes.
    /// </summary>
    public class GC2GS_100_032_StrengthScoreNoticeRes : _IALProtocolStructure
    {
        private long _m_power;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 32; }

        public long getPower() { return _m_power; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_power);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The single long must be read with getLong to match writePackage.
            _m_power = _buf.getLong();
        }
    }
}
