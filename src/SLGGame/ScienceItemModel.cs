/*
 * Tracks one science's level and its research timer. SetLevel picks the reference row ScienceId *
 * 100 + level, so science 12 at level 3 reads row 1203. SetUpgradeEndTime stores the end time and
 * takes the seconds remaining at that moment as the total that GetUpgradeProgress measures
 * against.
 */
using System;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One science of the institute: its level (the row ScienceId * 100 + level) and running research.
    /// </summary>
    public class ScienceItemModel
    {
        private DateTime _m_upgradeEnd;
        private float _m_upgradeTotal;

        public int ScienceId { get; private set; }
        public int Level { get; private set; }
        public ScienceDoc RefData { get; private set; }

        /// <summary>The kind of the science (its name).</summary>
        public ScienceTypeDoc TypeRefData
        {
            get { return ScienceTypeDocTable.ScienceTypeDocsByKey(ScienceId); }
        }

        public ScienceItemModel(int _scienceId, int _level)
        {
            ScienceId = _scienceId;
            SetLevel(_level);
        }

        public void SetLevel(int _level)
        {
            Level = _level;
            RefData = ScienceDocTable.ScienceDocsByKey(ScienceId * 100 + _level);
        }

        public bool IsUnLock()
        {
            return Level > 0;
        }

        public float UpgradeTime
        {
            // Seconds left, clamped to 0 once the end time has passed.
            get { return Mathf.Max(0f, (float)TimeUtil.GetDeltaTimeInSeconds(_m_upgradeEnd, TimeUtil.GetCurrentTimeByClient())); }
        }

        public void SetUpgradeEndTime(long _endTime)
        {
            _m_upgradeEnd = TimeUtil.GetDataTime(_endTime);
            // The total is the time remaining at this call, so research that is already partly
            // done when the end time arrives starts again at progress 0.
            _m_upgradeTotal = UpgradeTime;
        }

        public float GetUpgradeProgress()
        {
            // A total of 0 or less gives 0 instead of dividing by it. With a 100 s total and 25 s
            // left, progress is 1 - 25/100 = 0.75.
            return _m_upgradeTotal <= 0f ? 0f : 1f - UpgradeTime / _m_upgradeTotal;
        }
    }
}
