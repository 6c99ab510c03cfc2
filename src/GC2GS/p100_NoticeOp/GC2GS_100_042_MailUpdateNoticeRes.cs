/*
 * Sends a long mail id and an int state under the order pair 100/42. The two values are written
 * and read in that fixed order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_042 MailUpdateNoticeRes.
    /// </summary>
    public class GC2GS_100_042_MailUpdateNoticeRes : _IALProtocolStructure
    {
        private long _m_mailId;
        private int _m_state;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 42; }

        public long getMailId() { return _m_mailId; }
        public int getState() { return _m_state; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_mailId);
            _buf.putInt(_m_state);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The long comes first, then the int. A different order would misalign both values.
            _m_mailId = _buf.getLong();
            _m_state = _buf.getInt();
        }
    }
}
