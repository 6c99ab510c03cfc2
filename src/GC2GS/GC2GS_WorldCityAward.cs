/*
 * Carries one award candidate as a long uid followed by two strings, the player name and the guild
 * code. readPackage reads them in the order writePackage writes them.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A player who can be given a world city award.
    /// </summary>
    public class GC2GS_WorldCityAward
    {
        private long _m_uid;
        private string _m_playerName;
        private string _m_guildCode;

        public long getUid() { return _m_uid; }
        public string getPlayerName() { return _m_playerName; }
        public string getGuildCode() { return _m_guildCode; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            // The two strings are adjacent, so swapping them in one method alone shifts nothing
            // later but exchanges name and code.
            _buf.putString(_m_playerName);
            _buf.putString(_m_guildCode);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_playerName = _buf.getString();
            _m_guildCode = _buf.getString();
        }
    }
}
