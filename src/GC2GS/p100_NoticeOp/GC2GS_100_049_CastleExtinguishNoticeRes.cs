/*
 * Carries one int result code under main order 100, sub order 49. writePackage and readPackage
 * each move that single int, so a new field has to be added to both at the same position.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_049 CastleExtinguishNoticeRes.
    /// </summary>
    public class GC2GS_100_049_CastleExtinguishNoticeRes : _IALProtocolStructure
    {
        private int _m_resultCode;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 49; }

        public int getResultCode() { return _m_resultCode; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
        }
    }
}
