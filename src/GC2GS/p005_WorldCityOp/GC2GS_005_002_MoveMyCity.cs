/*
 * Request to move the player's city to an x/y target. The two ints are set by setPosX and setPosY
 * and sent under orders 5/2.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_002 MoveMyCity.
    /// </summary>
    public class GC2GS_005_002_MoveMyCity : _IALProtocolStructure
    {
        private int _m_posX;
        private int _m_posY;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 2; }

        public int getPosX() { return _m_posX; }
        public void setPosX(int _posX) { _m_posX = _posX; }
        public int getPosY() { return _m_posY; }
        public void setPosY(int _posY) { _m_posY = _posY; }

        /// <summary>
        /// x is written before y and read back the same way. Since both are ints, swapping one side
        /// would transpose the coordinates without any error.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
        }
    }
}
