/*
 * Keeps a guide task chapter's id and reward stage, moved through a protocol buffer as two
 * big-endian ints, 8 bytes, chapter first.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// The guide task chapter and the stage of its reward (TaskStatusType).
    /// </summary>
    public class GC2GS_ChapterTaskInfo
    {
        private int _m_chapterId;
        private int _m_rewardStage;

        public int getChapterId() { return _m_chapterId; }
        public int getRewardStage() { return _m_rewardStage; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_chapterId);
            _buf.putInt(_m_rewardStage);
        }

        /// <summary>
        /// Reads in the same order writePackage writes, so the chapter id comes back first; reading
        /// in another order would swap the two values.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_chapterId = _buf.getInt();
            _m_rewardStage = _buf.getInt();
        }
    }
}
