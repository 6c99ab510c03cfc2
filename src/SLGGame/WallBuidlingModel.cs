/*
 * Keeps a wall's durability and crystal numbers together with a repair timer. SetRecoverEndTime
 * stores the end time and takes the time still left at that moment as the total, and RecoverTime
 * and GetRecoverProgress measure against those two values.
 */
using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The city wall: its durability and crystal, and the time left on its repair.
    /// </summary>
    public class WallBuidlingModel : BaseBuildingModel
    {
        private DateTime _m_recoverEnd;
        private float _m_recoverTotal;

        public int WallHp;
        public int Crystal;

        public WallBuidlingModel(long _uid, int _refId, int _level)
            : base(_uid, _refId, _level)
        {
        }

        public float RecoverTime
        {
            get { return Mathf.Max(0f, (float)TimeUtil.GetDeltaTimeInSeconds(_m_recoverEnd, TimeUtil.GetCurrentTimeByClient())); }
        }

        public bool IsRecover
        {
            get { return RecoverTime > 0f; }
        }

        public float GetRecoverProgress()
        {
            // Example: a total of 100 s with 25 s left gives 0.75; with no total the progress is
            // 0.
            return _m_recoverTotal <= 0f ? 0f : 1f - RecoverTime / _m_recoverTotal;
        }

        public void SetRecoverEndTime(long _endTime)
        {
            _m_recoverEnd = TimeUtil.GetDataTime(_endTime);
            _m_recoverTotal = RecoverTime;
        }
    }
}
