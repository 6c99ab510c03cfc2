/*
 * Server notice that the city with the given uid now stands at x/y. The class has getters only,
 * and readPackage fills the fields.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_014 NoticeCityMove.
    /// </summary>
    public class GC2GS_005_014_NoticeCityMove : _IALProtocolStructure
    {
        private long _m_uid;
        private int _m_posX;
        private int _m_posY;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 14; }

        public long getUid() { return _m_uid; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }

        /// <summary>
        /// The long uid comes first, then x and y as ints, so readPackage must read a long before
        /// the two ints.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
        }
    }
}
