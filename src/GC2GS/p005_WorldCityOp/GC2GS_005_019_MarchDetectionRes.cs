/*
 * Holds the one int result code that answers the 005_019 request, using the same order pair, 5 and
 * 19. Only readPackage assigns the code here, so an instance that has not been read returns 0.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_019 MarchDetectionRes.
    /// </summary>
    public class GC2GS_005_019_MarchDetectionRes : _IALProtocolStructure
    {
        private int _m_resultCode;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 19; }

        public int getResultCode() { return _m_resultCode; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
        }
    }
}
