/*
 * Request 13/6 naming one team to garrison on the wall; setTeamIndex fills the only field,
 * writePackage encodes it and readPackage decodes it back.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GC -> GS 013_006 GarrisonWall.
    /// </summary>
    public class GC2GS_013_006_GarrisonWall : _IALProtocolStructure
    {
        private int _m_teamIndex;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 6; }

        public int getTeamIndex() { return _m_teamIndex; }
        public void setTeamIndex(int _teamIndex) { _m_teamIndex = _teamIndex; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The team index is the whole body, so an instance left unset sends index zero.
            _buf.putInt(_m_teamIndex);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_teamIndex = _buf.getInt();
        }
    }
}
