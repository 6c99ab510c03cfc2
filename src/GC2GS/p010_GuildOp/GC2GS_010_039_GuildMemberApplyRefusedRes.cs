/*
 * Response for main order 10, sub order 39: a result code, a guild id and a guild name. The fields
 * have no setters and are filled only when readPackage decodes a buffer.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_039 GuildMemberApplyRefusedRes.
    /// </summary>
    public class GC2GS_010_039_GuildMemberApplyRefusedRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private long _m_guildId;
        private string _m_guildName;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 39; }

        public int getResultCode() { return _m_resultCode; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildName() { return _m_guildName; }

        /// <summary>
        /// The layout is int, long, then string, and readPackage must take them in that same order.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildName);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildName = _buf.getString();
        }
    }
}
