/*
 * Carries a single int gift id under the order pair 100/41. It is put by writePackage and got by
 * readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_041 BuyGiftNoticeRes.
    /// </summary>
    public class GC2GS_100_041_BuyGiftNoticeRes : _IALProtocolStructure
    {
        private int _m_giftId;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 41; }

        public int getGiftId() { return _m_giftId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_giftId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Reads back the one int that writePackage put.
            _m_giftId = _buf.getInt();
        }
    }
}
