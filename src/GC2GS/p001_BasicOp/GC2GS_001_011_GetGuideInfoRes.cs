/*
 * Reply to GetGuideInfo carrying the guide-info string under the same orders 1/11. There is no
 * setter, so the value comes only from readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_011 GetGuideInfoRes.
    /// </summary>
    public class GC2GS_001_011_GetGuideInfoRes : _IALProtocolStructure
    {
        private string _m_info;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 11; }

        public string getInfo() { return _m_info; }

        /// <summary>
        /// One string goes out here and one string is read back in readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_info);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_info = _buf.getString();
        }
    }
}
