/*
 * Carries one timer as an int type followed by two longs, uid and endTime, and reads them back in
 * the same order. Only readPackage assigns the fields.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A running timer (TimerTypeEnum) of a building or queue, ending at endTime (seconds).
    /// </summary>
    public class GC2GS_TimerInfo
    {
        private int _m_timerType;
        private long _m_uid;
        private long _m_endTime;

        public int getTimerType() { return _m_timerType; }
        public long getUid() { return _m_uid; }
        public long getEndTime() { return _m_endTime; }

        /// <summary>
        /// The order is timerType, uid, endTime; readPackage below must read in exactly this
        /// sequence.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_timerType);
            _buf.putLong(_m_uid);
            _buf.putLong(_m_endTime);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_timerType = _buf.getInt();
            _m_uid = _buf.getLong();
            _m_endTime = _buf.getLong();
        }
    }
}
