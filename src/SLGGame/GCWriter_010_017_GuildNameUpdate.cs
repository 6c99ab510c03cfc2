/*
 * Carries one guild name string under main order 10, sub order 17. make_010_017_GuildNameUpdate
 * stores it, writePackage puts it, and readPackage reads it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_017 GuildNameUpdate; make_010_017_GuildNameUpdate builds it.
    /// </summary>
    public class GCWriter_010_017_GuildNameUpdate : _IALProtocolStructure
    {
        private string _m_guildName;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 17; }

        public string getGuildName() { return _m_guildName; }

        /// <summary>
        /// The name is stored as given; no filtering or length check happens here, so any check
        /// must come before this call.
        /// </summary>
        public static GCWriter_010_017_GuildNameUpdate make_010_017_GuildNameUpdate(string _guildName)
        {
            GCWriter_010_017_GuildNameUpdate mes = new GCWriter_010_017_GuildNameUpdate();
            mes._m_guildName = _guildName;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_guildName);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_guildName = _buf.getString();
        }
    }
}
