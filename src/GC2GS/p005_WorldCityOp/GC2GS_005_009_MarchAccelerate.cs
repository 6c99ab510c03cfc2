/*
 * Request to speed up the march of one team, given by an int team id set through setTeamId and
 * sent under orders 5/9. An unset id goes out as 0.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_009 MarchAccelerate.
    /// </summary>
    public class GC2GS_005_009_MarchAccelerate : _IALProtocolStructure
    {
        private int _m_teamId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 9; }

        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_teamId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_teamId = _buf.getInt();
        }
    }
}
