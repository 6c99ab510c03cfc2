/*
 * Request with no fields under orders 1/18. Both pack methods are empty, and the reply
 * ReqAccountInfoRes uses the same pair.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_018 ReqAccountInfo.
    /// </summary>
    public class GC2GS_001_018_ReqAccountInfo : _IALProtocolStructure
    {
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 18; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
