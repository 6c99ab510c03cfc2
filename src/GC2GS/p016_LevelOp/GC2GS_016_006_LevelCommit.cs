/*
 * Request 16/6 committing a level result as four ints set through setters and written in the fixed
 * order type, star, levelId, teamId, which readPackage mirrors field by field.
 */
using ALBasicProtocolPack;

namespace GC2GS.p016_LevelOp
{
    /// <summary>
    /// GC -> GS 016_006 LevelCommit: a won level, its stars and the team that fought.
    /// </summary>
    public class GC2GS_016_006_LevelCommit : _IALProtocolStructure
    {
        private int _m_type;
        private int _m_star;
        private int _m_levelId;
        private int _m_teamId;

        public byte getMainOrder() { return 16; }
        public byte getSubOrder() { return 6; }

        public int getType() { return _m_type; }
        public void setType(int _type) { _m_type = _type; }
        public int getStar() { return _m_star; }
        public void setStar(int _star) { _m_star = _star; }
        public int getLevelId() { return _m_levelId; }
        public void setLevelId(int _levelId) { _m_levelId = _levelId; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The four values are plain ints with nothing marking them, so the order is the only
            // thing tying bytes to fields. If a writer put levelId before star, the reader would
            // store the level id as the star count.
            _buf.putInt(_m_type);
            _buf.putInt(_m_star);
            _buf.putInt(_m_levelId);
            _buf.putInt(_m_teamId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_type = _buf.getInt();
            _m_star = _buf.getInt();
            _m_levelId = _buf.getInt();
            _m_teamId = _buf.getInt();
        }
    }
}
