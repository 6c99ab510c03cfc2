/*
 * Request 13/9 to look at another player's city, identified by one long uid that setUid fills and
 * that forms the message's entire body.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GC -> GS 013_009 LookOverOtherCity.
    /// </summary>
    public class GC2GS_013_009_LookOverOtherCity : _IALProtocolStructure
    {
        private long _m_uid;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 9; }

        public long getUid() { return _m_uid; }
        public void setUid(long _uid) { _m_uid = _uid; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // Written with putLong, so the reader must pair it with getLong.
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
