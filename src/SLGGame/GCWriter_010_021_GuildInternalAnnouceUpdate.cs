/*
 * Carries one announcement string under main order 10, sub order 21.
 * make_010_021_GuildInternalAnnouceUpdate stores it, writePackage puts it, and readPackage reads
 * it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_021 GuildInternalAnnouceUpdate; make_010_021_GuildInternalAnnouceUpdate builds it.
    /// </summary>
    public class GCWriter_010_021_GuildInternalAnnouceUpdate : _IALProtocolStructure
    {
        private string _m_announce;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 21; }

        public string getAnnounce() { return _m_announce; }

        /// <summary>
        /// Same layout as the external announcement message; sub order 21 rather than 20 is the
        /// only thing that separates the two.
        /// </summary>
        public static GCWriter_010_021_GuildInternalAnnouceUpdate make_010_021_GuildInternalAnnouceUpdate(string _announce)
        {
            GCWriter_010_021_GuildInternalAnnouceUpdate mes = new GCWriter_010_021_GuildInternalAnnouceUpdate();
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
