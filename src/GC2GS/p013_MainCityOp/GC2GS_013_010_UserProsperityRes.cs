/*
 * Server message 13/10 reporting a user's prosperity as a current and a maximum value, keyed by
 * uid. The fields have getters only and are filled by readPackage, which reads the long uid first
 * and then the two ints.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GS -> GC 013_010 UserProsperityRes.
    /// </summary>
    public class GC2GS_013_010_UserProsperityRes : _IALProtocolStructure
    {
        private long _m_uid;
        private int _m_curValue;
        private int _m_maxValue;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 10; }

        public long getUid() { return _m_uid; }
        public int getCurValue() { return _m_curValue; }
        public int getMaxValue() { return _m_maxValue; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            // Current comes before maximum: for a city at 40 of 100 the body is uid, then 40, then
            // 100, and readPackage must keep this order.
            _buf.putInt(_m_curValue);
            _buf.putInt(_m_maxValue);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_curValue = _buf.getInt();
            _m_maxValue = _buf.getInt();
        }
    }
}
