/*
 * Carries one announcement string under main order 10, sub order 20.
 * make_010_020_GuildExternalAnnouceUpdate stores it, writePackage puts it, and readPackage reads
 * it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_020 GuildExternalAnnouceUpdate; make_010_020_GuildExternalAnnouceUpdate builds it.
    /// </summary>
    public class GCWriter_010_020_GuildExternalAnnouceUpdate : _IALProtocolStructure
    {
        private string _m_announce;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 20; }

        public string getAnnounce() { return _m_announce; }

        /// <summary>
        /// Same layout as the internal announcement message; sub order 20 rather than 21 is the
        /// only thing that separates the two.
        /// </summary>
        public static GCWriter_010_020_GuildExternalAnnouceUpdate make_010_020_GuildExternalAnnouceUpdate(string _announce)
        {
            GCWriter_010_020_GuildExternalAnnouceUpdate mes = new GCWriter_010_020_GuildExternalAnnouceUpdate();
            mes._m_announce = _announce;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_announce);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_announce = _buf.getString();
        }
    }
}
