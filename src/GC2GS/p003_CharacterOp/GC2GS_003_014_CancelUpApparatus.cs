/*
 * Request under orders 3/14 naming one apparatus id. It is set through setApparatusId and carried
 * as a single int.
 */
using ALBasicProtocolPack;

namespace GC2GS.p003_CharacterOp
{
    /// <summary>
    /// GC -> GS 003_014 CancelUpApparatus.
    /// </summary>
    public class GC2GS_003_014_CancelUpApparatus : _IALProtocolStructure
    {
        private int _m_apparatusId;

        public byte getMainOrder() { return 3; }
        public byte getSubOrder() { return 14; }

        public int getApparatusId() { return _m_apparatusId; }
        public void setApparatusId(int _apparatusId) { _m_apparatusId = _apparatusId; }

        /// <summary>
        /// The whole payload is this int; if setApparatusId was never called, 0 is sent.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_apparatusId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_apparatusId = _buf.getInt();
        }
    }
}
