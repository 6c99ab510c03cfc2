/*
 * Reads the skill's table row from its id and level, and times an upgrade against the client
 * clock. SetUpgradeEndTime stores the end and takes the seconds left at that moment as the total.
 */
using System;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One astrology skill of the pet school: its level (the row AstrologyId * 100 + level) and running upgrade.
    /// </summary>
    public class AstrologyItemModel
    {
        private DateTime _m_upgradeEnd;
        private float _m_upgradeTotal;

        public int AstrologyId { get; private set; }
        public int Level { get; private set; }
        public AstrologyDoc RefData { get; private set; }

        public AstrologyTypeDoc TypeRefData
        {
            get { return AstrologyTypeDocTable.AstrologyTypeDocsByKey(AstrologyId); }
        }

        public AstrologyItemModel(int _scienceId, int _level)
        {
            AstrologyId = _scienceId;
            SetLevel(_level);
        }

        public void SetLevel(int _level)
        {
            Level = _level;
            // Id 12 at level 3 reads row 1203.
            RefData = AstrologyDocTable.AstrologyDocsByKey(AstrologyId * 100 + _level);
        }

        public float UpgradeTime
        {
            // Clamped at zero, so a past end time reads 0 rather than a negative value.
            get { return Mathf.Max(0f, (float)TimeUtil.GetDeltaTimeInSeconds(_m_upgradeEnd, TimeUtil.GetCurrentTimeByClient())); }
        }

        public void SetUpgradeEndTime(long _endTime)
        {
            _m_upgradeEnd = TimeUtil.GetDataTime(_endTime);
            _m_upgradeTotal = UpgradeTime;
        }

        public float GetUpgradeProgress()
        {
            // Progress is 1 minus remaining over total: 30 s left of 120 gives 0.75. A total of
            // zero or less gives 0.
            return _m_upgradeTotal <= 0f ? 0f : 1f - UpgradeTime / _m_upgradeTotal;
        }
    }
}
