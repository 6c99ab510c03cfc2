/*
 * Response for main order 10, sub order 54. It carries one int result code and nothing else.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_054 GuildDonateRes.
    /// </summary>
    public class GC2GS_010_054_GuildDonateRes : _IALProtocolStructure
    {
        private int _m_resultCode;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 54; }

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
