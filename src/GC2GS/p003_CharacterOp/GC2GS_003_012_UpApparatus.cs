/*
 * Request under orders 3/12 naming an apparatus id and an up type. Both are ints, filled by their
 * setters and sent in that order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p003_CharacterOp
{
    /// <summary>
    /// GC -> GS 003_012 UpApparatus.
    /// </summary>
    public class GC2GS_003_012_UpApparatus : _IALProtocolStructure
    {
        private int _m_apparatusId;
        private int _m_upType;

        public byte getMainOrder() { return 3; }
        public byte getSubOrder() { return 12; }

        public int getApparatusId() { return _m_apparatusId; }
        public void setApparatusId(int _apparatusId) { _m_apparatusId = _apparatusId; }
        public int getUpType() { return _m_upType; }
        public void setUpType(int _upType) { _m_upType = _upType; }

        /// <summary>
        /// The id comes before the type here and in readPackage. Because both are ints, a
        /// mismatched order would not fail; it would silently swap the two values.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_apparatusId);
            _buf.putInt(_m_upType);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_apparatusId = _buf.getInt();
            _m_upType = _buf.getInt();
        }
    }
}
