using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One gift bag on sale: its table id, times bought and end time (seconds).
    /// </summary>
    public class GC2GS_GiftInfo
    {
        private int _m_giftId;
        private int _m_buyTimes;
        private long _m_endTime;

        public int getGiftId() { return _m_giftId; }
        public int getBuyTimes() { return _m_buyTimes; }
        public long getEndTime() { return _m_endTime; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_giftId);
            _buf.putInt(_m_buyTimes);
            _buf.putLong(_m_endTime);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_giftId = _buf.getInt();
            _m_buyTimes = _buf.getInt();
            _m_endTime = _buf.getLong();
        }
    }
}
