/*
 * Requests the city list with an empty body. Both pack methods do nothing, so main order 5 and sub
 * order 39 alone carry the request.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_039 GetCityInfoList.
    /// </summary>
    public class GC2GS_005_039_GetCityInfoList : _IALProtocolStructure
    {
        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 39; }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
