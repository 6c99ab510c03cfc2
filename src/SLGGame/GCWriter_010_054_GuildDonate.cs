/*
 * Carries one int donate type under main order 10, sub order 54. make_010_054_GuildDonate sets it,
 * writePackage puts it, and readPackage takes it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_054 GuildDonate; make_010_054_GuildDonate builds it.
    /// </summary>
    public class GCWriter_010_054_GuildDonate : _IALProtocolStructure
    {
        private int _m_donateType;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 54; }

        public int getDonateType() { return _m_donateType; }

        /// <summary>
        /// Any int is accepted as the donate type; nothing here checks it against known types.
        /// </summary>
        public static GCWriter_010_054_GuildDonate make_010_054_GuildDonate(int _donateType)
        {
            GCWriter_010_054_GuildDonate mes = new GCWriter_010_054_GuildDonate();
            mes._m_donateType = _donateType;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_donateType);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_donateType = _buf.getInt();
        }
    }
}
