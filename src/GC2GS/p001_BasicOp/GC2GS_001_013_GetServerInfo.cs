/*
 * Request with an empty payload under orders 1/13. Both pack methods do nothing, so the order pair
 * alone marks the message.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_013 GetServerInfo.
    /// </summary>
    public class GC2GS_001_013_GetServerInfo : _IALProtocolStructure
    {
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 13; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
