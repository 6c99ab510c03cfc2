/*
 * Encodes and decodes a compact player record of fourteen fields: identity, level and power
 * figures, map position, guild details, a time value and a military rank. There are no setters, so
 * readPackage fills the object and writePackage re-emits the same fields in the same order.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A player as chat and lists show it.
    /// </summary>
    public class GC2GS_PlayerSimpleInfo
    {
        private long _m_playerUid;
        private string _m_playerName;
        private int _m_icon;
        private int _m_server;
        private int _m_level;
        private int _m_fightPower;
        private int _m_vipLevel;
        private int _m_posX;
        private int _m_posY;
        /// <summary>
        /// guildId is a long written between posY and guildCode; the guild code and the guild name
        /// follow it as two strings.
        /// </summary>
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;
        /// <summary>
        /// time is a long; this class fixes only its place between guildName and militaryRank, not
        /// its unit.
        /// </summary>
        private long _m_time;
        private int _m_militaryRank;

        public long getPlayerUid() { return _m_playerUid; }
        public string getPlayerName() { return _m_playerName; }
        public int getIcon() { return _m_icon; }
        public int getServer() { return _m_server; }
        public int getLevel() { return _m_level; }
        public int getFightPower() { return _m_fightPower; }
        public int getVipLevel() { return _m_vipLevel; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public long getTime() { return _m_time; }
        public int getMilitaryRank() { return _m_militaryRank; }

        /// <summary>
        /// Writes longs at positions 1, 10 and 13 and strings at 2, 11 and 12, and ints everywhere
        /// else. readPackage has to use the matching get call at each position, or every later
        /// field is misread.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_playerUid);
            _buf.putString(_m_playerName);
            _buf.putInt(_m_icon);
            _buf.putInt(_m_server);
            _buf.putInt(_m_level);
            _buf.putInt(_m_fightPower);
            _buf.putInt(_m_vipLevel);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putLong(_m_time);
            _buf.putInt(_m_militaryRank);
        }

        /// <summary>
        /// Reads the fourteen values in write order and applies no checks or defaults, so
        /// out-of-range values pass through unchanged.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_playerUid = _buf.getLong();
            _m_playerName = _buf.getString();
            _m_icon = _buf.getInt();
            _m_server = _buf.getInt();
            _m_level = _buf.getInt();
            _m_fightPower = _buf.getInt();
            _m_vipLevel = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_time = _buf.getLong();
            _m_militaryRank = _buf.getInt();
        }
    }
}
