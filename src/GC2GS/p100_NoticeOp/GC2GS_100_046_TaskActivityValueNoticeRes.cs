/*
 * Carries a single int activity value under the order pair 100/46. It is written with putInt and
 * read with getInt.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_046 TaskActivityValueNoticeRes.
    /// </summary>
    public class GC2GS_100_046_TaskActivityValueNoticeRes : _IALProtocolStructure
    {
        private int _m_activity;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 46; }

        public int getActivity() { return _m_activity; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_activity);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Reads the one int that writePackage put.
            _m_activity = _buf.getInt();
        }
    }
}
