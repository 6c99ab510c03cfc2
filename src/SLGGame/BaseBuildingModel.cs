/*
 * Holds one city building: its table row looked up by id, its level, its grid place and a running
 * upgrade. SetUpgradeEndTime stores the end time and the seconds left at that moment. UpgradeTime
 * then counts down against the client clock, and GetUpgradeProgress measures it against that
 * stored total.
 */
using System;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A building of the player's city: its table row, level, place and running upgrade.
    /// </summary>
    public class BaseBuildingModel
    {
        private DateTime _m_upgradeEnd;
        private float _m_upgradeTotal;

        public long BuildingUid { get; private set; }
        public BuildingInfo RefData { get; private set; }
        public int Level { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }

        public BaseBuildingModel(long _uid, int _refId, int _level)
        {
            BuildingUid = _uid;
            RefData = BuildingInfoTable.BuildingInfosByKey(_refId);
            Level = _level;
        }

        /// <summary>Seconds left on the upgrade; 0 when none runs.</summary>
        public float UpgradeTime
        {
            get { return Mathf.Max(0f, (float)TimeUtil.GetDeltaTimeInSeconds(_m_upgradeEnd, TimeUtil.GetCurrentTimeByClient())); }
        }

        public void SetUpgradeEndTime(long _endTime)
        {
            _m_upgradeEnd = TimeUtil.GetDataTime(_endTime);
            _m_upgradeTotal = UpgradeTime;
        }

        public float GetUpgradeProgress()
        {
            // With 100 seconds total and 25 left, progress is 1 - 25/100 = 0.75; with no end time
            // set, the total is 0 and progress stays 0.
            return _m_upgradeTotal <= 0f ? 0f : 1f - UpgradeTime / _m_upgradeTotal;
        }
    }
}
