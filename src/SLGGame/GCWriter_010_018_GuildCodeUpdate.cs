/*
 * Carries one guild code string under main order 10, sub order 18. make_010_018_GuildCodeUpdate
 * stores it, writePackage puts it, and readPackage reads it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_018 GuildCodeUpdate; make_010_018_GuildCodeUpdate builds it.
    /// </summary>
    public class GCWriter_010_018_GuildCodeUpdate : _IALProtocolStructure
    {
        private string _m_guildCode;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 18; }

        public string getGuildCode() { return _m_guildCode; }

        /// <summary>
        /// The code is stored as given; no length or content check happens here, so any check must
        /// come before this call.
        /// </summary>
        public static GCWriter_010_018_GuildCodeUpdate make_010_018_GuildCodeUpdate(string _guildCode)
        {
            GCWriter_010_018_GuildCodeUpdate mes = new GCWriter_010_018_GuildCodeUpdate();
            mes._m_guildCode = _guildCode;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_guildCode);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_guildCode = _buf.getString();
        }
    }
}
