/*
 * Response for main order 10, sub order 22: a result code followed by one nested member record.
 * The record writes and reads itself from the same buffer.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_022 GuildMemberInfoUpdateRes.
    /// </summary>
    public class GC2GS_010_022_GuildMemberInfoUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private GC2GS_GuildMemberInfo _m_memberInfo;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 22; }

        public int getResultCode() { return _m_resultCode; }
        public GC2GS_GuildMemberInfo getMemberInfo() { return _m_memberInfo; }

        /// <summary>
        /// If no member record is set, a default-constructed one is written, because readPackage
        /// always reads one record after the code.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            (_m_memberInfo ?? new GC2GS_GuildMemberInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_memberInfo = new GC2GS_GuildMemberInfo();
            _m_memberInfo.readPackage(_buf);
        }
    }
}
