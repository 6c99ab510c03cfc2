/*
 * Request with no payload: both pack methods write and read nothing. Only its order pair 1/11
 * distinguishes it from other messages.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_011 GetGuideInfo.
    /// </summary>
    public class GC2GS_001_011_GetGuideInfo : _IALProtocolStructure
    {
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 11; }

        /// <summary>
        /// Nothing is written here, matching a readPackage that consumes nothing.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
