/*
 * Reply to SetGuideInfo holding one int result code. There is no setter, so getResultCode returns
 * whatever readPackage stored, or 0 before any read.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_009 SetGuideInfoRes.
    /// </summary>
    public class GC2GS_001_009_SetGuideInfoRes : _IALProtocolStructure
    {
        private int _m_resultCode;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 9; }

        public int getResultCode() { return _m_resultCode; }

        /// <summary>
        /// Exactly one int is written, matching the one int that readPackage reads.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
        }
    }
}
