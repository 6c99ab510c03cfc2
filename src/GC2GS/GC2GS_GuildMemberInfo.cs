/*
 * Serialises one guild member: uid, name, level, icon, power, guild job, last online time, server
 * id, and city x and y. writePackage and readPackage walk these ten fields in the same order. The
 * class has no setters, so only readPackage sets them.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A guild member.
    /// </summary>
    public class GC2GS_GuildMemberInfo
    {
        private long _m_uid;
        private string _m_name;
        private int _m_level;
        private int _m_icon;
        private long _m_power;
        private int _m_guildJob;
        /// <summary>
        /// A long like uid and power, read with getLong; this class does not fix its time unit.
        /// </summary>
        private long _m_lastOnlineTime;
        private int _m_serverId;
        /// <summary>
        /// The city position is split into two ints, x then y, which are always written and read as
        /// a pair.
        /// </summary>
        private int _m_cityX;
        private int _m_cityY;

        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public int getLevel() { return _m_level; }
        public int getIcon() { return _m_icon; }
        public long getPower() { return _m_power; }
        public int getGuildJob() { return _m_guildJob; }
        public long getLastOnlineTime() { return _m_lastOnlineTime; }
        public int getServerId() { return _m_serverId; }
        public int getCityX() { return _m_cityX; }
        public int getCityY() { return _m_cityY; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putInt(_m_level);
            _buf.putInt(_m_icon);
            _buf.putLong(_m_power);
            _buf.putInt(_m_guildJob);
            _buf.putLong(_m_lastOnlineTime);
            _buf.putInt(_m_serverId);
            _buf.putInt(_m_cityX);
            _buf.putInt(_m_cityY);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_level = _buf.getInt();
            _m_icon = _buf.getInt();
            _m_power = _buf.getLong();
            _m_guildJob = _buf.getInt();
            _m_lastOnlineTime = _buf.getLong();
            _m_serverId = _buf.getInt();
            // x is read before y, matching writePackage; a swap would mirror the position without
            // raising any error.
            _m_cityX = _buf.getInt();
            _m_cityY = _buf.getInt();
        }
    }
}
