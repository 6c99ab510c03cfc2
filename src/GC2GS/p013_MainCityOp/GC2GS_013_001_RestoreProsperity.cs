/*
 * Empty request 13/1 to restore prosperity: both serialization methods move no bytes, so the main
 * and sub order values alone make up the message.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GC -> GS 013_001 RestoreProsperity.
    /// </summary>
    public class GC2GS_013_001_RestoreProsperity : _IALProtocolStructure
    {
        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 1; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
