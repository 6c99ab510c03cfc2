/*
 * Packs a simulated collection request with exactly the same four ints as 005_047: ref id, team
 * id, X and Y. Sub order 48 instead of 47 is the only difference on the wire. The setters fill the
 * fields, and the two pack methods move them in one fixed order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_048 SimulationCollection.
    /// </summary>
    public class GC2GS_005_048_SimulationCollection : _IALProtocolStructure
    {
        private int _m_refId;
        private int _m_teamId;
        private int _m_posX;
        private int _m_posY;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 48; }

        public int getRefId() { return _m_refId; }
        public void setRefId(int _refId) { _m_refId = _refId; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }
        public int getPosX() { return _m_posX; }
        public void setPosX(int _posX) { _m_posX = _posX; }
        public int getPosY() { return _m_posY; }
        public void setPosY(int _posY) { _m_posY = _posY; }

        /// <summary>
        /// Writes ref id, team id, X, then Y, and readPackage reads them in that identical order.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_refId);
            _buf.putInt(_m_teamId);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_refId = _buf.getInt();
            _m_teamId = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
        }
    }
}
