/*
 * Sends a science id and a level as two ints under the order pair 100/21. The read order matches
 * the write order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_021 ScienceUpSucNoticeRes.
    /// </summary>
    public class GC2GS_100_021_ScienceUpSucNoticeRes : _IALProtocolStructure
    {
        private int _m_scienceId;
        private int _m_level;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 21; }

        public int getScienceId() { return _m_scienceId; }
        public int getLevel() { return _m_level; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_scienceId);
            _buf.putInt(_m_level);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The id is read before the level. Because both are ints, a swapped order would
            // exchange them silently.
            _m_scienceId = _buf.getInt();
            _m_level = _buf.getInt();
        }
    }
}
