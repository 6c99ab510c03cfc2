/*
 * Login server request with main order 1 and sub order 1 and no payload. Both package methods
 * leave the buffer untouched, so the order pair alone identifies it.
 */
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    /// <summary>
    /// LS 001_001: asks the account's basic info.
    /// </summary>
    public class WCGGC2LS_001_001_ReqBasicInfo : _IALProtocolStructure
    {
        public WCGGC2LS_001_001_ReqBasicInfo()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 1;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }
    }
}
