/*
 * Serialises one guild ranking row: guild id, code, name, flag info, level, value and rank.
 * writePackage and readPackage share the order long, three strings, int, long, int.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One line of the guild ranking.
    /// </summary>
    public class GC2GS_GuildRankInfo
    {
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;
        private string _m_flagInfo;
        private int _m_level;
        /// <summary>
        /// Held as a long beside the int rank; this class stores both as received and computes
        /// nothing from them.
        /// </summary>
        private long _m_value;
        private int _m_rank;

        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public string getFlagInfo() { return _m_flagInfo; }
        public int getLevel() { return _m_level; }
        public long getValue() { return _m_value; }
        public int getRank() { return _m_rank; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putString(_m_flagInfo);
            _buf.putInt(_m_level);
            _buf.putLong(_m_value);
            _buf.putInt(_m_rank);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Must mirror writePackage. Code, name and flag info are adjacent strings, so
            // reordering them would pass without error.
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_flagInfo = _buf.getString();
            _m_level = _buf.getInt();
            _m_value = _buf.getLong();
            _m_rank = _buf.getInt();
        }
    }
}
