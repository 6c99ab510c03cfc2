using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A guild of the join list: its basic data, power, cities held and whether the player has asked to join it.
    /// </summary>
    public class GC2GS_GuildJoinInfo
    {
        private GC2GS_GuildInfo _m_guildInfo;
        private long _m_power;
        private int _m_occupyCity;
        private bool _m_isApplyed;

        public GC2GS_GuildInfo getGuildInfo() { return _m_guildInfo; }
        public long getPower() { return _m_power; }
        public int getOccupyCity() { return _m_occupyCity; }
        public bool getIsApplyed() { return _m_isApplyed; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            (_m_guildInfo ?? new GC2GS_GuildInfo()).writePackage(_buf);
            _buf.putLong(_m_power);
            _buf.putInt(_m_occupyCity);
            _buf.putBool(_m_isApplyed);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_guildInfo = new GC2GS_GuildInfo();
            _m_guildInfo.readPackage(_buf);
            _m_power = _buf.getLong();
            _m_occupyCity = _buf.getInt();
            _m_isApplyed = _buf.getBool();
        }
    }
}
