/*
 * Reply 28/3 with the same body layout as 28/2, score then refId as ints, set only by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>
    /// GS -> GC 028_003 ActicitySingleInfoRes.
    /// </summary>
    public class GC2GS_028_003_ActicitySingleInfoRes : _IALProtocolStructure
    {
        private int _m_score;
        private int _m_refId;

        public byte getMainOrder() { return 28; }
        public byte getSubOrder() { return 3; }

        public int getScore() { return _m_score; }
        public int getRefId() { return _m_refId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // For score 250 and refId 7 the body is 250 followed by 7, and readPackage assigns
            // them in that same order.
            _buf.putInt(_m_score);
            _buf.putInt(_m_refId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_score = _buf.getInt();
            _m_refId = _buf.getInt();
        }
    }
}
