/*
 * Request for main order 12, sub order 1. It has no fields, and both the write and read methods
 * leave the buffer untouched.
 */
using ALBasicProtocolPack;

namespace GC2GS.p012_GarrisonTeamOp
{
    /// <summary>
    /// GC -> GS 012_001 GetGarrisonList.
    /// </summary>
    public class GC2GS_012_001_GetGarrisonList : _IALProtocolStructure
    {
        public byte getMainOrder() { return 12; }
        public byte getSubOrder() { return 1; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
