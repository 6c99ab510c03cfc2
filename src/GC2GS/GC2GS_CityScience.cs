/*
 * Serialises a city's science level with the holding guild's code and name as two ints followed by
 * two strings, which readPackage reads back in the same order.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// The science buff of a world city and the guild holding it.
    /// </summary>
    public class GC2GS_CityScience
    {
        private int _m_cityId;
        private int _m_level;
        private string _m_guildCode;
        private string _m_guildName;

        public int getCityId() { return _m_cityId; }
        public int getLevel() { return _m_level; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_level);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
        }

        /// <summary>
        /// Fields are set only through this method. Guild code and name are both strings, so
        /// swapping their order would go undetected.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_level = _buf.getInt();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
        }
    }
}
