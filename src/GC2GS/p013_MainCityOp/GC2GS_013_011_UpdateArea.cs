/*
 * Request 13/11 sending one area id to the server; setAreaId fills it, and it is the only value
 * written or read.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GC -> GS 013_011 UpdateArea: the seignior map won.
    /// </summary>
    public class GC2GS_013_011_UpdateArea : _IALProtocolStructure
    {
        private int _m_areaId;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 11; }

        public int getAreaId() { return _m_areaId; }
        public void setAreaId(int _areaId) { _m_areaId = _areaId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // An instance whose id was never set sends area id zero, since nothing else
            // initializes the field.
            _buf.putInt(_m_areaId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_areaId = _buf.getInt();
        }
    }
}
