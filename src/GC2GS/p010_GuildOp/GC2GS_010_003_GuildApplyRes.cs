/*
 * Answers a guild application with an int result code followed by a long guild id, under main
 * order 10 and sub order 3. Only readPackage sets the two values, and it reads them in the same
 * order writePackage writes them.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_003 GuildApplyRes.
    /// </summary>
    public class GC2GS_010_003_GuildApplyRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private long _m_guildId;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 3; }

        public int getResultCode() { return _m_resultCode; }
        public long getGuildId() { return _m_guildId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putLong(_m_guildId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_guildId = _buf.getLong();
        }
    }
}
