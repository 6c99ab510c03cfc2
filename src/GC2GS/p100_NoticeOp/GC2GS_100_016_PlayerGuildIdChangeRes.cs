/*
 * Serializes a guild id as a long, followed by two strings: guild code, then guild name. It uses
 * the order pair 100/16. readPackage restores the three values in the order writePackage emits
 * them.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_016 PlayerGuildIdChangeRes.
    /// </summary>
    public class GC2GS_100_016_PlayerGuildIdChangeRes : _IALProtocolStructure
    {
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 16; }

        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_guildId);
            // The two strings sit back to back with the same type. Code must stay before name on
            // both sides, or the two values are exchanged without any error.
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The long id is read first, then code, then name, as writePackage put them.
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
        }
    }
}
