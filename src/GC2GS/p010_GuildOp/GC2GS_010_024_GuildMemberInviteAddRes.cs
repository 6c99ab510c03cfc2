/*
 * Response for main order 10, sub order 24, for a guild invite: a result code, the guild id, the
 * guild name, the guild code and the inviter's name. There are no setters, so the fields are
 * filled only by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_024 GuildMemberInviteAddRes.
    /// </summary>
    public class GC2GS_010_024_GuildMemberInviteAddRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private long _m_guildId;
        private string _m_guildName;
        private string _m_guildCode;
        private string _m_inviterName;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 24; }

        public int getResultCode() { return _m_resultCode; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildName() { return _m_guildName; }
        public string getGuildCode() { return _m_guildCode; }
        public string getInviterName() { return _m_inviterName; }

        /// <summary>
        /// The layout is int, long, then three strings. Reordering them on either side would shift
        /// every later field, so the reader would take the code for the name.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildName);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_inviterName);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildName = _buf.getString();
            _m_guildCode = _buf.getString();
            _m_inviterName = _buf.getString();
        }
    }
}
