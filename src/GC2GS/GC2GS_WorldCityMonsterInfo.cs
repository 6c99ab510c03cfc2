/*
 * Carries one map monster as five ints, mid, refId, posX, posY and state, written and read in that
 * order. The fields have getters only, so readPackage is where they are set.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A monster on the world map.
    /// </summary>
    public class GC2GS_WorldCityMonsterInfo
    {
        private int _m_mid;
        private int _m_refId;
        private int _m_posX;
        private int _m_posY;
        /// <summary>
        /// state is a raw int; this class gives its values no meaning.
        /// </summary>
        private int _m_state;

        public int getMid() { return _m_mid; }
        public int getRefId() { return _m_refId; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }
        public int getState() { return _m_state; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_mid);
            _buf.putInt(_m_refId);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_state);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_mid = _buf.getInt();
            _m_refId = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_state = _buf.getInt();
        }
    }
}
