/*
 * Carries a current value and a max value, both ints, under the order pair 100/20. They are
 * written and read in that order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_020 ProsperityNoticeRes.
    /// </summary>
    public class GC2GS_100_020_ProsperityNoticeRes : _IALProtocolStructure
    {
        private int _m_curValue;
        private int _m_maxValue;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 20; }

        public int getCurValue() { return _m_curValue; }
        public int getMaxValue() { return _m_maxValue; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // Nothing here checks that the current value stays at or below the max. Both ints pass
            // through exactly as held.
            _buf.putInt(_m_curValue);
            _buf.putInt(_m_maxValue);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_curValue = _buf.getInt();
            _m_maxValue = _buf.getInt();
        }
    }
}
