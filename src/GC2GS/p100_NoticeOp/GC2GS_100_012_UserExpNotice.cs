/*
 * Carries an int level and a long exp under the order pair 100/12. writePackage emits the int and
 * then the long, and readPackage takes them back in that same sequence.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_012 UserExpNotice.
    /// </summary>
    public class GC2GS_100_012_UserExpNotice : _IALProtocolStructure
    {
        private int _m_level;
        private long _m_exp;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 12; }

        public int getLevel() { return _m_level; }
        public long getExp() { return _m_exp; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_level);
            _buf.putLong(_m_exp);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Reads in the order writePackage wrote, int first and long second. Reading them the
            // other way round would misalign both values.
            _m_level = _buf.getInt();
            _m_exp = _buf.getLong();
        }
    }
}
