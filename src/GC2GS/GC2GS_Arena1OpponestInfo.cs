/*
 * Carries one arena opponent's uid, name, level, power, icon and rank. writePackage and
 * readPackage walk those six fields in one fixed order with matching long, string and int calls,
 * and readPackage is the only way the fields get set.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// An arena opponent in the ranking.
    /// </summary>
    public class GC2GS_Arena1OpponestInfo
    {
        private long _m_uid;
        private string _m_name;
        private int _m_level;
        private long _m_power;
        private int _m_icon;
        private int _m_rank;

        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public int getLevel() { return _m_level; }
        public long getPower() { return _m_power; }
        public int getIcon() { return _m_icon; }
        public int getRank() { return _m_rank; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putInt(_m_level);
            _buf.putLong(_m_power);
            _buf.putInt(_m_icon);
            _buf.putInt(_m_rank);
        }

        /// <summary>
        /// Must match writePackage exactly; reading power as an int instead of a long, for example,
        /// would misread icon and rank.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_level = _buf.getInt();
            _m_power = _buf.getLong();
            _m_icon = _buf.getInt();
            _m_rank = _buf.getInt();
        }
    }
}
