/*
 * Carries a chapter id and a reward stage, two ints, under the order pair 100/39. They are written
 * and read in that order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_039 ChapterTaskInfoNoticeRes.
    /// </summary>
    public class GC2GS_100_039_ChapterTaskInfoNoticeRes : _IALProtocolStructure
    {
        private int _m_chapterId;
        private int _m_rewardStage;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 39; }

        public int getChapterId() { return _m_chapterId; }
        public int getRewardStage() { return _m_rewardStage; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_chapterId);
            _buf.putInt(_m_rewardStage);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The id is read before the stage, as it was written. Because both are ints, a swapped
            // order would exchange them silently.
            _m_chapterId = _buf.getInt();
            _m_rewardStage = _buf.getInt();
        }
    }
}
