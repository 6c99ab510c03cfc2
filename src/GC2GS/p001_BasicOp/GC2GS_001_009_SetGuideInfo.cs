/*
 * Request that carries one guide-info string. The caller sets it with setInfo before writePackage
 * sends it as the single field.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_009 SetGuideInfo.
    /// </summary>
    public class GC2GS_001_009_SetGuideInfo : _IALProtocolStructure
    {
        private string _m_info;

        /// <summary>
        /// Uses the same 1/9 order pair as SetGuideInfoRes, the matching reply.
        /// </summary>
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 9; }

        public string getInfo() { return _m_info; }
        public void setInfo(string _info) { _m_info = _info; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_info);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_info = _buf.getString();
        }
    }
}
