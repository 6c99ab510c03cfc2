/*
 * Carries one long, the banned end time, under main order 100, sub order 51. The getter returns
 * whatever readPackage last took from the buffer, or 0 if nothing has been read yet.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_051 BannedChatNoticeRes.
    /// </summary>
    public class GC2GS_100_051_BannedChatNoticeRes : _IALProtocolStructure
    {
        private long _m_bannedEndTime;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 51; }

        public long getBannedEndTime() { return _m_bannedEndTime; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_bannedEndTime);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_bannedEndTime = _buf.getLong();
        }
    }
}
