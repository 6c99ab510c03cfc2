/*
 * Holds one ranking line as a long uid, two strings, two ints, a long value and an int rank. There
 * are only getters, so readPackage sets every field, and writePackage emits them in the order they
 * are read.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One line of the player ranking.
    /// </summary>
    public class GC2GS_PlayerRankInfo
    {
        private long _m_uid;
        private string _m_name;
        private string _m_guildName;
        private int _m_level;
        private int _m_icon;
        /// <summary>
        /// The ranked value is a long, unlike level and icon, so it can exceed the int range; this
        /// class does not fix what is being ranked.
        /// </summary>
        private long _m_value;
        private int _m_rank;

        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public string getGuildName() { return _m_guildName; }
        public int getLevel() { return _m_level; }
        public int getIcon() { return _m_icon; }
        public long getValue() { return _m_value; }
        public int getRank() { return _m_rank; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putString(_m_guildName);
            _buf.putInt(_m_level);
            _buf.putInt(_m_icon);
            _buf.putLong(_m_value);
            // rank is written last, after value, and is read last as well.
            _buf.putInt(_m_rank);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_guildName = _buf.getString();
            _m_level = _buf.getInt();
            _m_icon = _buf.getInt();
            _m_value = _buf.getLong();
            _m_rank = _buf.getInt();
        }
    }
}
