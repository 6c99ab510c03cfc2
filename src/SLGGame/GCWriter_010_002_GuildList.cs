/*
 * Carries a page number, a guild name, a language string and an only-free flag under main order
 * 10, sub order 2. make_010_002_GuildList sets all four, and writePackage and readPackage move
 * them as int, string, string, bool.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_002 GuildList; make_010_002_GuildList builds it.
    /// </summary>
    public class GCWriter_010_002_GuildList : _IALProtocolStructure
    {
        private int _m_page;
        private string _m_guildName;
        /// <summary>
        /// Held as a string, unlike the int language of GuildCreate and GuildLangUpdate.
        /// </summary>
        private string _m_language;
        private bool _m_onlyFree;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 2; }

        public int getPage() { return _m_page; }
        public string getGuildName() { return _m_guildName; }
        public string getLanguage() { return _m_language; }
        public bool getOnlyFree() { return _m_onlyFree; }

        /// <summary>
        /// All values are stored unchecked, the page included.
        /// </summary>
        public static GCWriter_010_002_GuildList make_010_002_GuildList(int _page, string _guildName, string _language, bool _onlyFree)
        {
            GCWriter_010_002_GuildList mes = new GCWriter_010_002_GuildList();
            mes._m_page = _page;
            mes._m_guildName = _guildName;
            mes._m_language = _language;
            mes._m_onlyFree = _onlyFree;
            return mes;
        }

        /// <summary>
        /// The bool goes last; readPackage takes the four fields back in the same order and with
        /// the same types.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_page);
            _buf.putString(_m_guildName);
            _buf.putString(_m_language);
            _buf.putBool(_m_onlyFree);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_page = _buf.getInt();
            _m_guildName = _buf.getString();
            _m_language = _buf.getString();
            _m_onlyFree = _buf.getBool();
        }
    }
}
