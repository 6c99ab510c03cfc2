/*
 * Moves two ints, vip level and then vip exp, through an ALProtocolBuffer under the order pair
 * 100/13. writePackage and readPackage mirror each other field for field.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_013 UserVipNotice.
    /// </summary>
    public class GC2GS_100_013_UserVipNotice : _IALProtocolStructure
    {
        private int _m_vipLevel;
        private int _m_vipExp;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 13; }

        public int getVipLevel() { return _m_vipLevel; }
        public int getVipExp() { return _m_vipExp; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_vipLevel);
            _buf.putInt(_m_vipExp);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Both values are ints, so a read order that differed from the write order would not
            // fail. It would quietly swap level and exp.
            _m_vipLevel = _buf.getInt();
            _m_vipExp = _buf.getInt();
        }
    }
}
