/*
 * Carries a guild name, a guild code, flag info and a language under main order 10, sub order 1.
 * make_010_001_GuildCreate fills all four fields, writePackage puts three strings and then one
 * int, and readPackage takes them back in that same order.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_001 GuildCreate; make_010_001_GuildCreate builds it.
    /// </summary>
    public class GCWriter_010_001_GuildCreate : _IALProtocolStructure
    {
        private string _m_guildName;
        private string _m_guildCode;
        private string _m_flagInfo;
        /// <summary>
        /// The language is an int here, while GuildList carries its language as a string.
        /// </summary>
        private int _m_language;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 1; }

        public string getGuildName() { return _m_guildName; }
        public string getGuildCode() { return _m_guildCode; }
        public string getFlagInfo() { return _m_flagInfo; }
        public int getLanguage() { return _m_language; }

        /// <summary>
        /// The strings and the language value are stored as given; nothing here checks them.
        /// </summary>
        public static GCWriter_010_001_GuildCreate make_010_001_GuildCreate(string _guildName, string _guildCode, string _flagInfo, int _language)
        {
            GCWriter_010_001_GuildCreate mes = new GCWriter_010_001_GuildCreate();
            mes._m_guildName = _guildName;
            mes._m_guildCode = _guildCode;
            mes._m_flagInfo = _flagInfo;
            mes._m_language = _language;
            return mes;
        }

        /// <summary>
        /// The buffer order is name, code, flag info, language; readPackage must follow it field
        /// for field and type for type.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_guildName);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_flagInfo);
            _buf.putInt(_m_language);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_guildName = _buf.getString();
            _m_guildCode = _buf.getString();
            _m_flagInfo = _buf.getString();
            _m_language = _buf.getInt();
        }
    }
}
