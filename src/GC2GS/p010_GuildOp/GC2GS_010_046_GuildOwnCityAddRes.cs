/*
 * Response for main order 10, sub order 46: a result code and one nested city record, written
 * right after the code.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_046 GuildOwnCityAddRes.
    /// </summary>
    public class GC2GS_010_046_GuildOwnCityAddRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private GC2GS_GuildCityInfo _m_cityInfo;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 46; }

        public int getResultCode() { return _m_resultCode; }
        public GC2GS_GuildCityInfo getCityInfo() { return _m_cityInfo; }

        /// <summary>
        /// When no city record is set, a default one is written so that readPackage, which always
        /// reads one record, stays aligned.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            (_m_cityInfo ?? new GC2GS_GuildCityInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_cityInfo = new GC2GS_GuildCityInfo();
            _m_cityInfo.readPackage(_buf);
        }
    }
}
