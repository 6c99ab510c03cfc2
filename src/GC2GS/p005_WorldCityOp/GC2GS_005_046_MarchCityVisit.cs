/*
 * Sends a city visit march as two ints, city id then team id, under main order 5 and sub order 46.
 * The setters fill the values before writePackage, and readPackage restores them in the same
 * order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_046 MarchCityVisit.
    /// </summary>
    public class GC2GS_005_046_MarchCityVisit : _IALProtocolStructure
    {
        private int _m_cityId;
        private int _m_teamId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 46; }

        public int getCityId() { return _m_cityId; }
        public void setCityId(int _cityId) { _m_cityId = _cityId; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_teamId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_teamId = _buf.getInt();
        }
    }
}
