/*
 * Asks for details of one grid, given by a city id and a grid id, under main order 5 and sub order
 * 26. Both values are ints, written and read in the same order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_026 GetCityGridInfo.
    /// </summary>
    public class GC2GS_005_026_GetCityGridInfo : _IALProtocolStructure
    {
        private int _m_cityId;
        private int _m_gridId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 26; }

        public int getCityId() { return _m_cityId; }
        public void setCityId(int _cityId) { _m_cityId = _cityId; }
        public int getGridId() { return _m_gridId; }
        public void setGridId(int _gridId) { _m_gridId = _gridId; }

        /// <summary>
        /// The city id goes first and the grid id second. readPackage must keep this pairing, since
        /// the two ints are indistinguishable in the buffer.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_gridId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_gridId = _buf.getInt();
        }
    }
}
