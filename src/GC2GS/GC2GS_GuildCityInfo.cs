/*
 * Serialises one held city as city id, level and an abandoning flag. writePackage and readPackage
 * use the same int, int, bool order, and only readPackage sets the fields.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A world city the guild holds.
    /// </summary>
    public class GC2GS_GuildCityInfo
    {
        private int _m_cityId;
        private int _m_level;
        private bool _m_isAbandoning;

        public int getCityId() { return _m_cityId; }
        public int getLevel() { return _m_level; }
        public bool getIsAbandoning() { return _m_isAbandoning; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_level);
            _buf.putBool(_m_isAbandoning);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_level = _buf.getInt();
            // The flag is read last, after both ints, just as writePackage put it.
            _m_isAbandoning = _buf.getBool();
        }
    }
}
