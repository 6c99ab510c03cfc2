/*
 * Answers the 005_049 check with two int coordinates, X and Y, and a long monster id, using the
 * same order pair, 5 and 49. Getters only, so readPackage is the only path that fills the values
 * here.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_049 TaskCheckMonsterRes.
    /// </summary>
    public class GC2GS_005_049_TaskCheckMonsterRes : _IALProtocolStructure
    {
        private int _m_posX;
        private int _m_posY;
        private long _m_monsterId;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 49; }

        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }
        public long getMonsterId() { return _m_monsterId; }

        /// <summary>
        /// The coordinates come first, X then Y, and the long id comes last. readPackage follows
        /// this order.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putLong(_m_monsterId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_monsterId = _buf.getLong();
        }
    }
}
