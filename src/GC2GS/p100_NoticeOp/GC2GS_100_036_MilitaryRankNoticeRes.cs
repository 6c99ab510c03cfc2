/*
 * Carries a single int military rank under the order pair 100/36. It is put by writePackage and
 * got by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_036 MilitaryRankNoticeRes.
    /// </summary>
    public class GC2GS_100_036_MilitaryRankNoticeRes : _IALProtocolStructure
    {
        private int _m_militaryRank;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 36; }

        public int getMilitaryRank() { return _m_militaryRank; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_militaryRank);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Reads the one int that writePackage put.
            _m_militaryRank = _buf.getInt();
        }
    }
}
