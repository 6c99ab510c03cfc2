/*
 * Carries a world city's summary as two ints, a long guild id and three strings. readPackage fills
 * the fields in the order writePackage emits them, and there are no setters.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A world city as the map overview shows it.
    /// </summary>
    public class GC2GS_WorldCityBriefInfo
    {
        private int _m_sid;
        private int _m_level;
        /// <summary>
        /// guildId is a long, written between the level int and the three guild strings.
        /// </summary>
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;
        /// <summary>
        /// flagInfo is an opaque string here; this class does not parse it.
        /// </summary>
        private string _m_flagInfo;

        public int getSid() { return _m_sid; }
        public int getLevel() { return _m_level; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public string getFlagInfo() { return _m_flagInfo; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_sid);
            _buf.putInt(_m_level);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putString(_m_flagInfo);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_sid = _buf.getInt();
            _m_level = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_flagInfo = _buf.getString();
        }
    }
}
