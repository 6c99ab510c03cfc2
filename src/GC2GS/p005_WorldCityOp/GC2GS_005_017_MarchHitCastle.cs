/*
 * Request to march a team against a castle, carrying the target's uid, the target x/y and the team
 * id. writePackage puts the long uid first and then three ints, and readPackage follows the same
 * sequence. MarchHitCastleRes, under the same orders 5/17, is the reply.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_017 MarchHitCastle.
    /// </summary>
    public class GC2GS_005_017_MarchHitCastle : _IALProtocolStructure
    {
        private long _m_targetUid;
        private int _m_posX;
        private int _m_posY;
        private int _m_teamId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 17; }

        public long getTargetUid() { return _m_targetUid; }
        public void setTargetUid(long _targetUid) { _m_targetUid = _targetUid; }
        public int getPosX() { return _m_posX; }
        public void setPosX(int _posX) { _m_posX = _posX; }
        public int getPosY() { return _m_posY; }
        public void setPosY(int _posY) { _m_posY = _posY; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }

        /// <summary>
        /// Unlike MarchMonster, the target here is a long uid written ahead of the coordinates, not
        /// an int id after the team. The two layouts are therefore not interchangeable.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_targetUid);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_teamId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_targetUid = _buf.getLong();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_teamId = _buf.getInt();
        }
    }
}
