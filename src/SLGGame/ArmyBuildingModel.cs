using System;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A barracks or hospital: what it is recruiting or curing and the time left on it.
    /// </summary>
    public class ArmyBuildingModel : BaseBuildingModel
    {
        /// <summary>How a recruit is paid: with time, or at once with diamonds.</summary>
        public enum RecruitState
        {
            Recruit = 1,
            RecruitImmediately = 2,
        }

        /// <summary>A troop kind and count being recruited or cured.</summary>
        public class RecruitOrCureModel
        {
            public SoliderDoc refData;
            public Actor actorRefData;
            public int soliderNum;

            public RecruitOrCureModel(int _soliderId, int _num)
            {
                refData = SoliderDocTable.SoliderDocsByKey(_soliderId);
                actorRefData = ActorTable.ActorsByKey(_soliderId);
                soliderNum = _num;
            }
        }

        private DateTime _m_manageEnd;
        private float _m_manageTotal;

        public ArmyBuildingState BuildingState;
        public RecruitOrCureModel recruiting;

        public ArmyBuildingModel(long _uid, int _refId, int _level)
            : base(_uid, _refId, _level)
        {
        }

        /// <summary>Seconds left on the recruit or cure.</summary>
        public float ManageTime
        {
            get { return Mathf.Max(0f, (float)TimeUtil.GetDeltaTimeInSeconds(_m_manageEnd, TimeUtil.GetCurrentTimeByClient())); }
        }

        public float GetManageProgress()
        {
            return _m_manageTotal <= 0f ? 0f : 1f - ManageTime / _m_manageTotal;
        }

        public void StartManage(ArmyBuildingState _state, RecruitOrCureModel _model, long _endTime)
        {
            BuildingState = _state;
            recruiting = _state == ArmyBuildingState.Recruit ? _model : null;
            _m_manageEnd = TimeUtil.GetDataTime(_endTime);
            _m_manageTotal = ManageTime;
        }

        /// <summary>The batch this window just asked to recruit.</summary>
        public void SetRecruiting(int _soliderId, int _num)
        {
            recruiting = new RecruitOrCureModel(_soliderId, _num);
        }

        /// <summary>A troop kind with the count of it in the city.</summary>
        public RecruitOrCureModel GetCanUseArmyModel(int _soliderId)
        {
            return new RecruitOrCureModel(_soliderId, Singleton<BattleTeamMgr>.instance.GetBackupSoldier(_soliderId));
        }

        /// <summary>Seconds to recruit or cure _num troops of a kind: the count over the kind's speed, rounded up.</summary>
        public int GetRecruitOrCureTotalTime(SoliderDoc _refData, int _num)
        {
            return _refData.RecruitSpeed <= 0 ? 0 : Mathf.CeilToInt(_num * 1f / _refData.RecruitSpeed);
        }

        public void EndManage()
        {
            BuildingState = ArmyBuildingState.None;
            recruiting = null;
            _m_manageEnd = DateTime.MinValue;
        }
    }
}
