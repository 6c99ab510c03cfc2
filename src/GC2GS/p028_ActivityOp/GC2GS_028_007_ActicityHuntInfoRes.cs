/*
 * Reply 28/7 extending the score and refId layout of 28/2 and 28/3 with a third int, rank; getters
 * only, so decoding fills all three.
 */
using ALBasicProtocolPack;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>
    /// GS -> GC 028_007 ActicityHuntInfoRes.
    /// </summary>
    public class GC2GS_028_007_ActicityHuntInfoRes : _IALProtocolStructure
    {
        private int _m_score;
        private int _m_refId;
        private int _m_rank;

        public byte getMainOrder() { return 28; }
        public byte getSubOrder() { return 7; }

        public int getScore() { return _m_score; }
        public int getRefId() { return _m_refId; }
        public int getRank() { return _m_rank; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_score);
            _buf.putInt(_m_refId);
            // Rank is appended last: for score 90, refId 4 and rank 12 the body is 90, 4, 12, and
            // readPackage takes them in that order.
            _buf.putInt(_m_rank);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_score = _buf.getInt();
            _m_refId = _buf.getInt();
            _m_rank = _buf.getInt();
        }
    }
}
