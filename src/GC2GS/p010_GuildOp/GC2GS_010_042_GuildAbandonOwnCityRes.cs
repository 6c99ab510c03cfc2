/*
 * Response for main order 10, sub order 42: a result code, a city id, and a flag telling whether
 * that city is being abandoned. All three are set only by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_042 GuildAbandonOwnCityRes.
    /// </summary>
    public class GC2GS_010_042_GuildAbandonOwnCityRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_cityId;
        private bool _m_isAbandoning;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 42; }

        public int getResultCode() { return _m_resultCode; }
        public int getCityId() { return _m_cityId; }
        public bool getIsAbandoning() { return _m_isAbandoning; }

        /// <summary>
        /// The layout is int, int, bool. Swapping the two ints would pass unnoticed, so keep this
        /// order matched with readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_cityId);
            _buf.putBool(_m_isAbandoning);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_cityId = _buf.getInt();
            _m_isAbandoning = _buf.getBool();
        }
    }
}
