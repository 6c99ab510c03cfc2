/*
 * Sends two ints, an apparatus id and a level, under the order pair 100/18. writePackage and
 * readPackage handle them in the same order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_018 ApparatusUpSucNoticeRes.
    /// </summary>
    public class GC2GS_100_018_ApparatusUpSucNoticeRes : _IALProtocolStructure
    {
        private int _m_apparatusId;
        private int _m_level;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 18; }

        public int getApparatusId() { return _m_apparatusId; }
        public int getLevel() { return _m_level; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_apparatusId);
            _buf.putInt(_m_level);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Two ints in a row: the id first, the level second. A read order that did not match
            // the write order would swap them silently.
            _m_apparatusId = _buf.getInt();
            _m_level = _buf.getInt();
        }
    }
}
