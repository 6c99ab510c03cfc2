/*
 * Carries one int rank type under main order 7, sub order 5. It has the same layout as PlayerRank
 * 007_004, so only the sub order tells the two messages apart.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 007_005 GuildRank; make_007_005_GuildRank builds it.
    /// </summary>
    public class GCWriter_007_005_GuildRank : _IALProtocolStructure
    {
        private int _m_rankType;

        public byte getMainOrder() { return 7; }
        public byte getSubOrder() { return 5; }

        public int getRankType() { return _m_rankType; }

        /// <summary>
        /// Any int is stored as given; nothing here checks the rank type against a range.
        /// </summary>
        public static GCWriter_007_005_GuildRank make_007_005_GuildRank(int _rankType)
        {
            GCWriter_007_005_GuildRank mes = new GCWriter_007_005_GuildRank();
            mes._m_rankType = _rankType;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_rankType);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_rankType = _buf.getInt();
        }
    }
}
