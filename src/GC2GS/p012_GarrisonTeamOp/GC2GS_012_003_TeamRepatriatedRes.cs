/*
 * Carries the server's answer to a team repatriation as message 12/3, holding a single result code
 * that readPackage decodes and writePackage encodes.
 */
using ALBasicProtocolPack;

namespace GC2GS.p012_GarrisonTeamOp
{
    /// <summary>
    /// GS -> GC 012_003 TeamRepatriatedRes.
    /// </summary>
    public class GC2GS_012_003_TeamRepatriatedRes : _IALProtocolStructure
    {
        /// <summary>
        /// No setter exists, so only readPackage assigns this, and a freshly built instance writes
        /// zero.
        /// </summary>
        private int _m_resultCode;

        public byte getMainOrder() { return 12; }
        public byte getSubOrder() { return 3; }

        public int getResultCode() { return _m_resultCode; }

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
