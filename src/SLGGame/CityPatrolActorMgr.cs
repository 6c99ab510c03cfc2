using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>The monsters patrolling the main city's locked grounds; a tap offers their challenge.</summary>
    public class CityPatrolActorMgr : Singleton<CityPatrolActorMgr>
    {
        private Dictionary<GameObject, BaseMapModel> _m_dMonsters = new Dictionary<GameObject, BaseMapModel>();

        /// <summary>
        /// A monster (tagged PatrolMonster, which the city's input sends here) stands on each ground waiting for its
        /// boss, under the city's root.
        /// </summary>
        public void CreateMonsters(Transform _root)
        {
            Release();
            foreach (BaseMapModel map in Singleton<CityMapModel>.instance.CityMapIdDict.Values)
            {
                map.CheackUnlockState();
                if (map.UnLockState != CityMapUnlockState.Boss)
                {
                    continue;
                }
                GameObject go = new GameObject("PatrolMonster_" + map.mapId);
                go.tag = "PatrolMonster";
                go.transform.SetParent(_root, false);
                go.transform.localPosition = new Vector3(map.refData.CameraPos.Value.X, map.refData.CameraPos.Value.Z, 0f);
                _m_dMonsters[go] = map;
            }
        }

        public void Release()
        {
            foreach (GameObject go in _m_dMonsters.Keys)
            {
                ALCommon.releaseGameObj(go);
            }
            _m_dMonsters.Clear();
        }

        /// <summary>The tapped monster's ground, while it still waits for its boss, opens its challenge.</summary>
        public void OnClickMonster(GameObject _go)
        {
            BaseMapModel map;
            if (null == _go || !_m_dMonsters.TryGetValue(_go, out map))
            {
                return;
            }
            map.CheackUnlockState();
            if (map.UnLockState == CityMapUnlockState.Boss)
            {
                SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.OpenWnd(map.refData);
            }
        }
    }
}
