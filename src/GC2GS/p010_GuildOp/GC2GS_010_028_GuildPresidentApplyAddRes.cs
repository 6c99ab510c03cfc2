/*
 * Response for main order 10, sub order 28: a result code and one nested apply record. The record
 * serializes itself into the same buffer, right after the code.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_028 GuildPresidentApplyAddRes.
    /// </summary>
    public class GC2GS_010_028_GuildPresidentApplyAddRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private GC2GS_GuildApplyInfo _m_applyInfo;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 28; }

        public int getResultCode() { return _m_resultCode; }
        public GC2GS_GuildApplyInfo getApplyInfo() { return _m_applyInfo; }

        /// <summary>
        /// When the apply record is null, a default-constructed one is written, which keeps the
        /// layout that readPackage reads unconditionally.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            (_m_applyInfo ?? new GC2GS_GuildApplyInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_applyInfo = new GC2GS_GuildApplyInfo();
            _m_applyInfo.readPackage(_buf);
        }
    }
}
