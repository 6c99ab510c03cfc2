/*
 * Sends request 1/1 with no payload. Both package methods do nothing, so only the main and sub
 * order bytes identify it.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_001 ReqBasicInfo.
    /// </summary>
    public class GC2GS_001_001_ReqBasicInfo : _IALProtocolStructure
    {
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 1; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
