/*
 * Reports one city's state with seven fields: city id, state, remaining seconds, owning guild id,
 * guild code and name, and city level. writePackage and readPackage walk these fields in one fixed
 * order under main order 5 and sub order 29. No setters exist, so the values come in only through
 * readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_029 CityStateNoticeRes.
    /// </summary>
    public class GC2GS_005_029_CityStateNoticeRes : _IALProtocolStructure
    {
        private int _m_cityId;
        private int _m_state;
        private int _m_remainSec;
        private long _m_ownGuildId;
        private string _m_guildCode;
        private string _m_guildName;
        private int _m_cityLevel;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 29; }

        public int getCityId() { return _m_cityId; }
        public int getState() { return _m_state; }
        public int getRemainSec() { return _m_remainSec; }
        public long getOwnGuildId() { return _m_ownGuildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public int getCityLevel() { return _m_cityLevel; }

        /// <summary>
        /// The sequence is three ints, a long, two strings, then a final int. Each reader call
        /// consumes exactly what the matching writer call produced, so inserting a field on one
        /// side alone misaligns everything after it.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_state);
            _buf.putInt(_m_remainSec);
            _buf.putLong(_m_ownGuildId);
            // The guild code is written before the guild name, and the two strings are read back
            // in that same order.
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putInt(_m_cityLevel);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_state = _buf.getInt();
            _m_remainSec = _buf.getInt();
            _m_ownGuildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_cityLevel = _buf.getInt();
        }
    }
}
