/*
 * Request to send a team to collect a resource, carrying the target x/y, the team id and the
 * resource id, filled through setters. writePackage sends three ints and then the long resource
 * id, and readPackage reads back the same sequence. The reply is MarchCollectionRes under the same
 * orders 5/3.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_003 MarchCollection.
    /// </summary>
    public class GC2GS_005_003_MarchCollection : _IALProtocolStructure
    {
        private int _m_posX;
        private int _m_posY;
        private int _m_teamId;
        private long _m_resId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 3; }

        public int getPosX() { return _m_posX; }
        public void setPosX(int _posX) { _m_posX = _posX; }
        public int getPosY() { return _m_posY; }
        public void setPosY(int _posY) { _m_posY = _posY; }
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _teamId) { _m_teamId = _teamId; }
        public long getResId() { return _m_resId; }
        public void setResId(long _resId) { _m_resId = _resId; }

        /// <summary>
        /// resId is the only long and comes last. Changing its type or position requires the same
        /// change in readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_teamId);
            _buf.putLong(_m_resId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_teamId = _buf.getInt();
            _m_resId = _buf.getLong();
        }
    }
}
