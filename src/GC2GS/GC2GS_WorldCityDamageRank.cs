/*
 * Carries one damage ranking entry as an int rank, a player name string and an int damage.
 * writePackage and readPackage keep that order, and only readPackage assigns the fields.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One line of a world city's first damage ranking.
    /// </summary>
    public class GC2GS_WorldCityDamageRank
    {
        private int _m_rank;
        private string _m_playerName;
        /// <summary>
        /// damage is an int, unlike the long value carried by GC2GS_PlayerRankInfo.
        /// </summary>
        private int _m_damage;

        public int getRank() { return _m_rank; }
        public string getPlayerName() { return _m_playerName; }
        public int getDamage() { return _m_damage; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_rank);
            _buf.putString(_m_playerName);
            _buf.putInt(_m_damage);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_rank = _buf.getInt();
            _m_playerName = _buf.getString();
            _m_damage = _buf.getInt();
        }
    }
}
