using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_002 HeartPack.
    /// </summary>
    public class GC2GS_001_002_HeartPack : _IALProtocolStructure
    {
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 2; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
