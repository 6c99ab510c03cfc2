/*
 * Carries one int rank type under main order 7, sub order 4. make_007_004_PlayerRank sets it,
 * writePackage puts it, and readPackage takes it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 007_004 PlayerRank; make_007_004_PlayerRank builds it.
    /// </summary>
    public class GCWriter_007_004_PlayerRank : _IALProtocolStructure
    {
        private int _m_rankType;

        public byte getMainOrder() { return 7; }
        public byte getSubOrder() { return 4; }

        public int getRankType() { return _m_rankType; }

        /// <summary>
        /// Any int is stored as given; nothing here checks the rank type against a range.
        /// </summary>
        public static GCWriter_007_004_PlayerRank make_007_004_PlayerRank(int _rankType)
        {
            GCWriter_007_004_PlayerRank mes = new GCWriter_007_004_PlayerRank();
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
