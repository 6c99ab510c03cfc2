/*
 * Reply 13/7 to the withdraw request, carrying only a result code.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GS -> GC 013_007 WithdrawGarrisonWallRes.
    /// </summary>
    public class GC2GS_013_007_WithdrawGarrisonWallRes : _IALProtocolStructure
    {
        /// <summary>
        /// No setter exists, so outside readPackage this stays zero and an undecoded instance
        /// writes zero.
        /// </summary>
        private int _m_resultCode;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 7; }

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
