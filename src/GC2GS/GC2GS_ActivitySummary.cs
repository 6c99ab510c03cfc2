/*
 * Serialises one activity's summary. writePackage writes two ints, three longs and a bool to an
 * ALProtocolBuffer, and readPackage reads the same sequence back into the fields. The class has
 * getters but no setters, so only readPackage fills it, and a fresh instance writes zeros and
 * false.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One activity: its group id, its table row, its notice, begin and end times (seconds) and whether it was opened.
    /// </summary>
    public class GC2GS_ActivitySummary
    {
        private int _m_activityId;
        private int _m_refId;
        private long _m_noticeBeginTime;
        private long _m_activityBeginTime;
        private long _m_activityEndTime;
        private bool _m_isClicked;

        public int getActivityId() { return _m_activityId; }
        public int getRefId() { return _m_refId; }
        public long getNoticeBeginTime() { return _m_noticeBeginTime; }
        public long getActivityBeginTime() { return _m_activityBeginTime; }
        public long getActivityEndTime() { return _m_activityEndTime; }
        public bool getIsClicked() { return _m_isClicked; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_activityId);
            _buf.putInt(_m_refId);
            _buf.putLong(_m_noticeBeginTime);
            _buf.putLong(_m_activityBeginTime);
            _buf.putLong(_m_activityEndTime);
            _buf.putBool(_m_isClicked);
        }

        /// <summary>
        /// Reads in write order. The three times share the long type, so swapping any two of them
        /// would silently exchange the notice, begin and end values.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_activityId = _buf.getInt();
            _m_refId = _buf.getInt();
            _m_noticeBeginTime = _buf.getLong();
            _m_activityBeginTime = _buf.getLong();
            _m_activityEndTime = _buf.getLong();
            _m_isClicked = _buf.getBool();
        }
    }
}
