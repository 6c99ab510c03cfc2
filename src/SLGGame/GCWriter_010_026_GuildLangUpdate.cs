/*
 * Carries one int language under main order 10, sub order 26. make_010_026_GuildLangUpdate sets
 * it, writePackage puts it, and readPackage takes it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_026 GuildLangUpdate; make_010_026_GuildLangUpdate builds it.
    /// </summary>
    public class GCWriter_010_026_GuildLangUpdate : _IALProtocolStructure
    {
        private int _m_language;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 26; }

        public int getLanguage() { return _m_language; }

        /// <summary>
        /// An int like the language of GuildCreate, not the string one GuildList sends; the value
        /// is stored unchecked.
        /// </summary>
        public static GCWriter_010_026_GuildLangUpdate make_010_026_GuildLangUpdate(int _language)
        {
            GCWriter_010_026_GuildLangUpdate mes = new GCWriter_010_026_GuildLangUpdate();
            mes._m_language = _language;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_language);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_language = _buf.getInt();
        }
    }
}
