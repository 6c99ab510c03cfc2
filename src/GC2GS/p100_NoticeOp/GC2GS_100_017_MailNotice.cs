/*
 * Carries a long mail id and an int mail type under the order pair 100/17. The two values are
 * written and read in that fixed order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_017 MailNotice.
    /// </summary>
    public class GC2GS_100_017_MailNotice : _IALProtocolStructure
    {
        private long _m_mailId;
        private int _m_mailType;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 17; }

        public long getMailId() { return _m_mailId; }
        public int getMailType() { return _m_mailType; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_mailId);
            _buf.putInt(_m_mailType);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The long comes first. Reading the int first would misalign both values.
            _m_mailId = _buf.getLong();
            _m_mailType = _buf.getInt();
        }
    }
}
