/*
 * Sends two ints, a group id and then a level, under the order pair 100/19. readPackage mirrors
 * writePackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_019 GroupUpNoticeRes.
    /// </summary>
    public class GC2GS_100_019_GroupUpNoticeRes : _IALProtocolStructure
    {
        private int _m_groupId;
        private int _m_level;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 19; }

        public int getGroupId() { return _m_groupId; }
        public int getLevel() { return _m_level; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_groupId);
            _buf.putInt(_m_level);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Both are ints, so the id must be read first, as it was written. Otherwise id and
            // level trade places with no error.
            _m_groupId = _buf.getInt();
            _m_level = _buf.getInt();
        }
    }
}
