/*
 * Request to march a team against a monster, carrying the target x/y, the team id and the monster
 * id. These four ints are filled by the setters and sent in declaration order under orders 5/11.
 * readPackage reads them back in the same order, and MarchMonsterRes is the reply.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_011 MarchMonster.
    /// </summary>
    public class GC2GS_005_011_MarchMonster : _IALProtocolStructure
    {
        private int _m_posX;
        private int _m_posY;
        private int _m_teamId;
        private int _m_monsterId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 11; }

        public int getPosX() { return _m_posX; }
        public void setPosX(int _posX) { _m_posX = _posX; }
        public int getPosY() { return _m_posY; }
        public void setPosY(int _posY) { _m_posY = _posY; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }
        public int getMonsterId() { return _m_monsterId; }
        public void setMonsterId(int _monsterId) { _m_monsterId = _monsterId; }

        /// <summary>
        /// All four fields are ints, so an order mismatch between here and readPackage would not
        /// fail. It would silently move, for example, the team id into the monster id.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_teamId);
            _buf.putInt(_m_monsterId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_teamId = _buf.getInt();
            _m_monsterId = _buf.getInt();
        }
    }
}
