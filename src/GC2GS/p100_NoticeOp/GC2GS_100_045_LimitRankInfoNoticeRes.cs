/*
 * Sends three ints, rank type, rank and score, under the order pair 100/45. writePackage and
 * readPackage keep them in that order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_045 LimitRankInfoNoticeRes.
    /// </summary>
    public class GC2GS_100_045_LimitRankInfoNoticeRes : _IALProtocolStructure
    {
        private int _m_rankType;
        private int _m_rank;
        private int _m_score;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 45; }

        public int getRankType() { return _m_rankType; }
        public int getRank() { return _m_rank; }
        public int getScore() { return _m_score; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // All three values are ints, so the order must match on both sides. Otherwise type,
            // rank and score would be mixed up without any error.
            _buf.putInt(_m_rankType);
            _buf.putInt(_m_rank);
            _buf.putInt(_m_score);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Read in the write order: type, then rank, then score.
            _m_rankType = _buf.getInt();
            _m_rank = _buf.getInt();
            _m_score = _buf.getInt();
        }
    }
}
