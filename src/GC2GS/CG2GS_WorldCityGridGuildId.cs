/*
 * Moves one world city grid's data across the network. writePackage puts the index, guild id and
 * count into an ALProtocolBuffer as int, long and int, and readPackage reads them back in that
 * same order, so the two methods must change together.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One grid of a world city: its 1-based index, owning guild and garrison count.
    /// </summary>
    public class CG2GS_WorldCityGridGuildId
    {
        private int _m_gridIndex;
        private long _m_guildId;
        private int _m_garrrisonCount;

        public int getGridIndex() { return _m_gridIndex; }
        public long getGuildId() { return _m_guildId; }
        public int getGarrrisonCount() { return _m_garrrisonCount; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_gridIndex);
            _buf.putLong(_m_guildId);
            _buf.putInt(_m_garrrisonCount);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_gridIndex = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_garrrisonCount = _buf.getInt();
        }
    }
}
