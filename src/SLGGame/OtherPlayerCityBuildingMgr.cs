using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Visiting another player's city: whose city it is, what brings the player back, and that
    /// the city's buildings are not the player's to move.
    /// </summary>
    public class OtherPlayerCityBuildingMgr : Singleton<OtherPlayerCityBuildingMgr>
    {
        private PlayerBaseInfo _m_info;
        private Action _m_dReturn;

        /// <summary>Set after a view whose top list needs refreshing on return.</summary>
        public bool needRefreshTop;

        /// <summary>True while another player's city is shown.</summary>
        public bool IsLockOtherPlayerCityBuilding { get; private set; }

        /// <summary>The player whose city is asked for, and what runs when the visit ends.</summary>
        public void SetOtherPlayerInfo(PlayerBaseInfo _info, Action _returnAction)
        {
            _m_info = _info;
            _m_dReturn = _returnAction;
            IsLockOtherPlayerCityBuilding = null != _info;
        }

        /// <summary>Taps in a visited city only select; a tap off the buildings ends the visit.</summary>
        public void OnClickBuilding(GameObject _go)
        {
            if (null != _go && null != CityBuildMgr.instance.buildingFactory.GetBuildingViewById(_go.GetInstanceID()))
            {
                return;
            }
            IsLockOtherPlayerCityBuilding = false;
            _m_info = null;
            Action back = _m_dReturn;
            _m_dReturn = null;
            if (null != back)
            {
                back();
            }
        }
    }
}
