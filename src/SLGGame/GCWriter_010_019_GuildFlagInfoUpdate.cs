/*
 * Carries one flag info string under main order 10, sub order 19. make_010_019_GuildFlagInfoUpdate
 * stores it, writePackage puts it, and readPackage reads it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_019 GuildFlagInfoUpdate; make_010_019_GuildFlagInfoUpdate builds it.
    /// </summary>
    public class GCWriter_010_019_GuildFlagInfoUpdate : _IALProtocolStructure
    {
        private string _m_flagInfo;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 19; }

        public string getFlagInfo() { return _m_flagInfo; }

        /// <summary>
        /// The flag info travels as one opaque string; its inner format is neither built nor
        /// checked here.
        /// </summary>
        public static GCWriter_010_019_GuildFlagInfoUpdate make_010_019_GuildFlagInfoUpdate(string _flagInfo)
        {
            GCWriter_010_019_GuildFlagInfoUpdate mes = new GCWriter_010_019_GuildFlagInfoUpdate();
            mes._m_flagInfo = _flagInfo;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_flagInfo);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_flagInfo = _buf.getString();
        }
    }
}
