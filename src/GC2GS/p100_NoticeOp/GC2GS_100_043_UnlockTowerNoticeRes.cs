/*
 * Carries a single int tower id under the order pair 100/43. writePackage puts it and readPackage
 * gets it.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_043 UnlockTowerNoticeRes.
    /// </summary>
    public class GC2GS_100_043_UnlockTowerNoticeRes : _IALProtocolStructure
    {
        private int _m_towerId;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 43; }

        public int getTowerId() { return _m_towerId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_towerId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Reads the one int that writePackage put.
            _m_towerId = _buf.getInt();
        }
    }
}
