/*
 * Carries one garrisoned team as a long uid, a name string and an int power, read back in the
 * order they were written; there are no setters.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A player team garrisoned in a world city grid.
    /// </summary>
    public class GC2GS_WorldCityGridGarrisonUser
    {
        private long _m_uid;
        private string _m_name;
        /// <summary>
        /// power is an int here, while GC2GS_001_006_GetOtherBaseInfoRes carries its power as a
        /// long.
        /// </summary>
        private int _m_power;

        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public int getPower() { return _m_power; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putInt(_m_power);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_power = _buf.getInt();
        }
    }
}
