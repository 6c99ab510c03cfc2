/*
 * Response for main order 10, sub order 48: a result code and the id of a city, both ints. They
 * are assigned only in readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_048 GuildOwnCityDelRes.
    /// </summary>
    public class GC2GS_010_048_GuildOwnCityDelRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_cityId;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 48; }

        public int getResultCode() { return _m_resultCode; }
        public int getCityId() { return _m_cityId; }

        /// <summary>
        /// Two ints are written, code then city id, matching readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_cityId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_cityId = _buf.getInt();
        }
    }
}
