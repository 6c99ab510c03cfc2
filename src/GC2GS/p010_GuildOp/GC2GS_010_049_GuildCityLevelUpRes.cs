/*
 * Response for main order 10, sub order 49: a result code, a city id and a level, three ints
 * filled only by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_049 GuildCityLevelUpRes.
    /// </summary>
    public class GC2GS_010_049_GuildCityLevelUpRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_cityId;
        private int _m_level;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 49; }

        public int getResultCode() { return _m_resultCode; }
        public int getCityId() { return _m_cityId; }
        public int getLevel() { return _m_level; }

        /// <summary>
        /// All three fields are the same type, so a wrong order would still decode without error
        /// but with the values swapped. Keep this in step with readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_level);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_cityId = _buf.getInt();
            _m_level = _buf.getInt();
        }
    }
}
