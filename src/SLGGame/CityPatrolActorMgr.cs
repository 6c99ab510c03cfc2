using UnityEngine;

namespace SLGGame
{
    /// <summary>The monsters patrolling the main city's locked grounds; a tap offers their challenge.</summary>
    public class CityPatrolActorMgr : Singleton<CityPatrolActorMgr>
    {
        public void OnClickMonster(GameObject _go)
        {
            if (null == _go)
            {
                return;
            }
            foreach (BaseMapModel map in Singleton<CityMapModel>.instance.CityMapIdDict.Values)
            {
                map.CheackUnlockState();
                if (map.UnLockState == CityMapUnlockState.Boss)
                {
                    SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.OpenWnd(map.refData);
                    return;
                }
            }
        }
    }
}
