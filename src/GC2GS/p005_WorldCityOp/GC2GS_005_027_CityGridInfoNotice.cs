/*
 * Reports the state of one city grid: city id, grid id, the owning guild's long id, and a garrison
 * count. It uses main order 5 and sub order 27 and has getters only, so in this class the values
 * arrive solely through readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_027 CityGridInfoNotice.
    /// </summary>
    public class GC2GS_005_027_CityGridInfoNotice : _IALProtocolStructure
    {
        private int _m_cityId;
        private int _m_gridId;
        private long _m_ownGuildId;
        private int _m_garrisonCount;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 27; }

        public int getCityId() { return _m_cityId; }
        public int getGridId() { return _m_gridId; }
        public long getOwnGuildId() { return _m_ownGuildId; }
        public int getGarrisonCount() { return _m_garrisonCount; }

        /// <summary>
        /// Writes city, grid, the long guild id, then the count. Only the long in third place
        /// differs in type from the others, so readPackage must match this order precisely.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_gridId);
            _buf.putLong(_m_ownGuildId);
            _buf.putInt(_m_garrisonCount);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_gridId = _buf.getInt();
            _m_ownGuildId = _buf.getLong();
            _m_garrisonCount = _buf.getInt();
        }
    }
}
