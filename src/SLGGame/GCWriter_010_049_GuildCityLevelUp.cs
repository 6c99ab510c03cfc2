/*
 * Carries one int city id under main order 10, sub order 49. make_010_049_GuildCityLevelUp sets
 * it, writePackage puts it, and readPackage takes it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_049 GuildCityLevelUp; make_010_049_GuildCityLevelUp builds it.
    /// </summary>
    public class GCWriter_010_049_GuildCityLevelUp : _IALProtocolStructure
    {
        private int _m_cityId;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 49; }

        public int getCityId() { return _m_cityId; }

        /// <summary>
        /// The id is stored as any int, unchecked; whatever the caller passes is what goes into the
        /// buffer.
        /// </summary>
        public static GCWriter_010_049_GuildCityLevelUp make_010_049_GuildCityLevelUp(int _cityId)
        {
            GCWriter_010_049_GuildCityLevelUp mes = new GCWriter_010_049_GuildCityLevelUp();
            mes._m_cityId = _cityId;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
        }
    }
}
