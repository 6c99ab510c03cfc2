/*
 * Request for the world-map area around a point, given as x, y and a radius. All three are ints
 * set by the setters and sent in that order under orders 5/1, whose reply is LoadWorldCityRes. No
 * bounds are checked, so any coordinate or radius, including a negative, is sent as given.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_001 LoadWorldMap.
    /// </summary>
    public class GC2GS_005_001_LoadWorldMap : _IALProtocolStructure
    {
        private int _m_posX;
        private int _m_posY;
        private int _m_radius;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 1; }

        public int getPosX() { return _m_posX; }
        public void setPosX(int _posX) { _m_posX = _posX; }
        public int getPosY() { return _m_posY; }
        public void setPosY(int _posY) { _m_posY = _posY; }
        public int getRadius() { return _m_radius; }
        public void setRadius(int _radius) { _m_radius = _radius; }

        /// <summary>
        /// Writes x, y, then radius, the same int order that readPackage reads.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_radius);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_radius = _buf.getInt();
        }
    }
}
