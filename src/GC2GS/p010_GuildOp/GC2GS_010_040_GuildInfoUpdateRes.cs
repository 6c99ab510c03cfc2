/*
 * Response for main order 10, sub order 40: a result code followed by one nested guild info
 * record. The record serializes its own fields into the same buffer.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_040 GuildInfoUpdateRes.
    /// </summary>
    public class GC2GS_010_040_GuildInfoUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private GC2GS_GuildInfo _m_guildInfo;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 40; }

        public int getResultCode() { return _m_resultCode; }
        public GC2GS_GuildInfo getGuildInfo() { return _m_guildInfo; }

        /// <summary>
        /// A null guild info is written as a default-constructed one, because readPackage always
        /// reads one record after the code.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            (_m_guildInfo ?? new GC2GS_GuildInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_guildInfo = new GC2GS_GuildInfo();
            _m_guildInfo.readPackage(_buf);
        }
    }
}
