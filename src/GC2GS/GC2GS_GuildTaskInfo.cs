/*
 * Serialises a guild goal: task id, progress, then two count-prefixed lists, with targets as longs
 * and reward states as ints. Each list writes its count before its items, and readPackage rebuilds
 * each one into a new list in the same order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One daily goal of the guild: its progress, the targets of its reward steps and each step's state.
    /// </summary>
    public class GC2GS_GuildTaskInfo
    {
        private int _m_taskId;
        private long _m_progress;
        private List<long> _m_targetList;
        private List<int> _m_rewardStateList;

        public int getTaskId() { return _m_taskId; }
        public long getProgress() { return _m_progress; }
        public List<long> getTargetList() { return _m_targetList; }
        public List<int> getRewardStateList() { return _m_rewardStateList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_taskId);
            _buf.putLong(_m_progress);
            // A null list writes count 0, so the reader gets an empty list. For example, targets
            // [100, 300] write 2, 100, 300.
            _buf.putInt(null == _m_targetList ? 0 : _m_targetList.Count);
            for (int i = 0; null != _m_targetList && i < _m_targetList.Count; i++)
            {
                _buf.putLong(_m_targetList[i]);
            }
            _buf.putInt(null == _m_rewardStateList ? 0 : _m_rewardStateList.Count);
            for (int i = 0; null != _m_rewardStateList && i < _m_rewardStateList.Count; i++)
            {
                _buf.putInt(_m_rewardStateList[i]);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_taskId = _buf.getInt();
            _m_progress = _buf.getLong();
            int targetListCount = _buf.getInt();
            _m_targetList = new List<long>(targetListCount);
            for (int i = 0; i < targetListCount; i++)
            {
                _m_targetList.Add(_buf.getLong());
            }
            // This count is read only after all targets, so a wrong target count would misread the
            // reward states. The two lists are not required to have the same length here.
            int rewardStateListCount = _buf.getInt();
            _m_rewardStateList = new List<int>(rewardStateListCount);
            for (int i = 0; i < rewardStateListCount; i++)
            {
                _m_rewardStateList.Add(_buf.getInt());
            }
        }
    }
}
