/*
 * Empty request 13/7 to withdraw the wall garrison; it names no team, and neither serialization
 * method reads or writes anything.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GC -> GS 013_007 WithdrawGarrisonWall.
    /// </summary>
    public class GC2GS_013_007_WithdrawGarrisonWall : _IALProtocolStructure
    {
        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 7; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
