/*
 * Carries a single int value under the order pair 100/25. writePackage puts it and readPackage
 * gets it back.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_025 CrystalRestoreNoticeRes.
    /// </summary>
    public class GC2GS_100_025_CrystalRestoreNoticeRes : _IALProtocolStructure
    {
        private int _m_value;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 25; }

        public int getValue() { return _m_value; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_value);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // With only one field there is no ordering concern. Only the int type has to match
            // putInt.
            _m_value = _buf.getInt();
        }
    }
}
