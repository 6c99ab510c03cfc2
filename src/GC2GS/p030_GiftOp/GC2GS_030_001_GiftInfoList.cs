/*
 * Empty request 30/1 for the gift list; its serialization methods do nothing, and the reply
 * GiftInfoListRes uses the same order pair.
 */
using ALBasicProtocolPack;

namespace GC2GS.p030_GiftOp
{
    /// <summary>
    /// GC -> GS 030_001 GiftInfoList.
    /// </summary>
    public class GC2GS_030_001_GiftInfoList : _IALProtocolStructure
    {
        public byte getMainOrder() { return 30; }
        public byte getSubOrder() { return 1; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
