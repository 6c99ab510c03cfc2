/*
 * Carries a long uid and a fire flag under main order 100, sub order 50. The long goes first and
 * the bool second in both writePackage and readPackage, and swapping the order on one side only
 * would pair each value with the wrong field.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_050 OtherCastleFireNoticeRes.
    /// </summary>
    public class GC2GS_100_050_OtherCastleFireNoticeRes : _IALProtocolStructure
    {
        private long _m_uid;
        private bool _m_isFire;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 50; }

        public long getUid() { return _m_uid; }
        public bool getIsFire() { return _m_isFire; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putBool(_m_isFire);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_isFire = _buf.getBool();
        }
    }
}
