/*
 * Carries a player city on the map: a long uid, the name, position and castle level, guild id,
 * code and name, then three bools. There are no setters; readPackage fills the fields and
 * writePackage emits them in the same order.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A player city on the world map.
    /// </summary>
    public class GC2GS_WorldCityUserInfo
    {
        private long _m_uid;
        private string _m_name;
        private int _m_posX;
        private int _m_posY;
        private int _m_castleLevel;
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;
        /// <summary>
        /// openShield, beSpied and beFire are sent as three consecutive bools at the end. Because
        /// they share a type, swapping two of them in one method alone would not shift later data
        /// but would exchange their values.
        /// </summary>
        private bool _m_openShield;
        private bool _m_beSpied;
        private bool _m_beFire;

        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }
        public int getCastleLevel() { return _m_castleLevel; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public bool getOpenShield() { return _m_openShield; }
        public bool getBeSpied() { return _m_beSpied; }
        public bool getBeFire() { return _m_beFire; }

        /// <summary>
        /// Writes a long, a string, three ints, a long, two strings and three bools; readPackage
        /// below uses the matching get call at each step.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_castleLevel);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putBool(_m_openShield);
            _buf.putBool(_m_beSpied);
            _buf.putBool(_m_beFire);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_castleLevel = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_openShield = _buf.getBool();
            _m_beSpied = _buf.getBool();
            _m_beFire = _buf.getBool();
        }
    }
}
