/*
 * Carries one long guild id under main order 10, sub order 3. make_010_003_GuildApply sets it,
 * writePackage puts it with putLong, and readPackage gets it back with getLong.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_003 GuildApply; make_010_003_GuildApply builds it.
    /// </summary>
    public class GCWriter_010_003_GuildApply : _IALProtocolStructure
    {
        /// <summary>
        /// Kept as a long, so both sides must use the long put and get.
        /// </summary>
        private long _m_guildId;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 3; }

        public long getGuildId() { return _m_guildId; }

        public static GCWriter_010_003_GuildApply make_010_003_GuildApply(long _guildId)
        {
            GCWriter_010_003_GuildApply mes = new GCWriter_010_003_GuildApply();
            mes._m_guildId = _guildId;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_guildId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_guildId = _buf.getLong();
        }
    }
}
