/*
 * Handles world-map requests to the game server: garrisoning a team on the city wall and
 * withdrawing it, loading nearby cities, resources and marches, viewing another player, locating a
 * task monster, and moving the city. Most requests store one pending callback in a field and send
 * a message through WCGGSClientListener. The matching OnRecv method then invokes that callback
 * once and clears it, so a second request made before the reply replaces the first callback.
 * OnRecvRefreshGarrisonWall keeps each team's marching status in step with the garrison index the
 * server reports. A Vector2 equality comparer is also provided.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLGGame.RefData;
using SLGGame;
using GarvaFen;
using GC2GS.p005_WorldCityOp;
using GC2GS;

namespace SLGGame
{
    public partial class WorldMapMgr : Singleton<WorldMapMgr>
    {
        //请求驻守城墙
        public void RequestGarrisonWall(BattleTeamInfo _teaminfo, System.Action _callBack)
        {
            // Three checks run in order: the team has no heroes, no hero has soldiers, or the team
            // is already marching. Any failure shows a localized tip and returns before the
            // callback is stored or a message is sent.
            if (_teaminfo.GetBattleTeamHeroCount() == 0)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TeamNoHero"));
                return;
            }

            if (!_teaminfo.SearchHeroHasSoldier())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("FailByZeroSoldier"));
                return;
            }

            if (!_teaminfo.IsMarchingFree())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_teaminfo.GetMarchingStatusTip()));
                return;
            }

            // OnRecvGarrisonWall invokes this callback when the server replies.
            _m_GarrisonWallCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_012_GarrisonTeam.make_013_006_GarrisonWall(_teaminfo.index));
        }

        //收到刷新驻守城墙
        public void OnRecvRefreshGarrisonWall(int _newIndex)
        {
            int _oldIndex = BattleTeamMgr.instance.GetGarrisonIndex();

            // An index of -1 means no team is garrisoned. For example, old 2 and new 5 resets team
            // 2 to None and sets team 5 to Garrison. Old 2 and new -1 only resets team 2.
            if (_newIndex == -1)
            {
                if (_oldIndex != -1)
                {
                    BattleTeamMgr.instance.GetBattleTeamInfo(_oldIndex).SetMarchingStatus(MarchingStatus.None);
                }
            }
            else
            {
                if (_oldIndex != -1)
                {
                    BattleTeamMgr.instance.GetBattleTeamInfo(_oldIndex).SetMarchingStatus(MarchingStatus.None);
                }

                BattleTeamMgr.instance.GetBattleTeamInfo(_newIndex).SetMarchingStatus(MarchingStatus.Garrison);
            }

            // The refresh message is broadcast in every case, even when neither index changed.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_REFRESHMYGARRISON, null);
        }

        //收到驻守城墙
        public void OnRecvGarrisonWall()
        {
            if (_m_GarrisonWallCallBack != null)
            {
                _m_GarrisonWallCallBack();
                _m_GarrisonWallCallBack = null;
            }
        }

        //请求撤回驻守城墙
        public void RequestWithdrawGarrisonWall(int _teamID, System.Action _callBack)
        {
            _m_WithdrawGarrisonWallCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_012_GarrisonTeam.make_013_007_WithdrawGarrisonWall());
        }

        //收到撤回驻守城墙
        public void OnRecvWithdrawGarrisonWall()
        {
            if (_m_WithdrawGarrisonWallCallBack != null)
            {
                _m_WithdrawGarrisonWallCallBack();
                _m_WithdrawGarrisonWallCallBack = null;
            }
        }

        //收到大区服务器返回城池资源
        public void OnRecvLoadWorldCity(GC2GS_005_001_LoadWorldCityRes _msg)
        {

            // The march list is passed only when the last SendLoadWorldCity call asked for a march
            // refresh; otherwise null is passed.
            List<GC2GS_WorldCityMarchInfo> _marchList = _m_LoadWorldCityRefreshMarch ? _msg.getMarchList() : null;
            WorldMapResource.instance.SetData(_msg.getUserList(), _msg.getMonsterList(), _msg.getResourceList(), _marchList);
            // Resource data is applied and RefreshLastTopObj runs first; city data is applied and
            // RefreshTopObj runs afterwards.
            RefreshLastTopObj();

            WorldMapCityMgr.instance.SetData(_msg.getCityList());
            RefreshTopObj();

            // The loaded-map callback runs once, after both data sets are applied, and is then
            // cleared.
            if (_m_LoadedWorldMap != null)
            {
                _m_LoadedWorldMap();
                _m_LoadedWorldMap = null;
            }
        }

        //请求查看玩家
        public void GetOtherBaseInfo(long _uid, System.Action<PlayerBaseInfo> _callBack)
        {
            _m_GetOtherBaseInfoCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(_uid));
        }

        //收到查看玩家时 顺便显示他的部队
        public void OnRecvGetOtherBaseInfoShowMarch(PlayerBaseInfo _info)
        {
            if (_m_GetOtherBaseInfoCallBack != null)
            {
                _m_GetOtherBaseInfoCallBack(_info);
                _m_GetOtherBaseInfoCallBack = null;
            }
        }

        //任务采用这个方法查询野怪
        //    1    -1    会返回个 -1 找不到指定任务
        //    2    0   没找到可到达的目标
        //    3    目标野怪ID   可移动
        public void TaskCheckMonster(int _taskId, System.Action<long> _callBack)
        {
            // In the guide map task no request is sent: the simulated monster is used and the
            // callback passed here receives its ID at once.
            if (TaskNewMgr.instance.enterTaskId == GeneralTable.Instance.GuideGrandMapTaskId(0))
            {
                CharacterMgr.instance.isFirstMonster = true;
                // A map load is requested only when isEnter and isInit are both set.
                if (isEnter && isInit)
                {
                    WorldMapMgr.instance.SendLoadWorldCity(-1, null, true);
                }
                WorldMapMgr.instance.GoToCoordinate(WorldMapResource.instance.simulateMonsterVec, true, false, true, (int)MonsterType.FAKESELECT);
                _m_TaskMonsterCallBack = _callBack;
                if (_m_TaskMonsterCallBack != null)
                {
                    // The callback receives the simulated monster's RefId immediately and is
                    // cleared, so a later OnRecvTaskCheckMonster finds no pending callback.
                    _m_TaskMonsterCallBack((long)WorldMapResource.instance.simulateMonster.RefId);
                    _m_TaskMonsterCallBack = null;
                }
                return;
            }
            _m_TaskMonsterCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.GC2GS_005_049_TaskCheckMonster(_taskId));
        }

        //收到新手任务说到打野怪---服务器待生成任务野怪，每个玩家生成的坐标必须一样
        public void OnRecvTaskCheckMonster(int _posX, int _posY, long _monstID)
        {
            // The map jumps to the reported position unless the ID is 0; the callback receives the
            // ID either way.
            if (_monstID != 0)
            {
                GoToCoordinate(new Vector2(_posX, _posY), true, false, true, (int)MonsterType.FAKESELECT);
            }
            if (_m_TaskMonsterCallBack != null)
            {
                _m_TaskMonsterCallBack(_monstID);
                _m_TaskMonsterCallBack = null;
            }
        }

        //回调接口为了预加载地图
        //刷新大地图资源城池野怪
        public void SendLoadWorldCity(int _r = -1, System.Action _callBack = null, bool _isRefreshMarch = true)
        {
            // A zero or negative radius, including the default -1, is replaced by
            // DmConstant.MapRefreshRadius.
            if (_r <= 0)
            {
                _r = DmConstant.MapRefreshRadius;
            }
            // A null callback leaves any callback already set, for example by
            // SetLoadedWorldMapCallBack, in place.
            if (_callBack != null)
            {
                _m_LoadedWorldMap = _callBack;
            }
            _m_LoadWorldCityRefreshMarch = _isRefreshMarch;
            // The load request is centred on lastCenterCoordinate.
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_001_LoadWorldMap(new DLMapPos(lastCenterCoordinate), _r));
        }

        //设置完成之后回调的UI（目前城墙主要用到）
        public void SetLoadedWorldMapCallBack(System.Action _callBack)
        {
            _m_LoadedWorldMap = _callBack;
        }

        //告诉服务器迁城
        public void SendMoveCity()
        {
            // moveCityPosition records the same coordinate that is sent.
            moveCityPosition = lastOpCoordinate;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_002_MoveMyCity(new DLMapPos(lastOpCoordinate)));
        }

        public static Vector2Comparer vector2Comparer = new Vector2Comparer();

        private void CloseCloudSfx()
        {
            // The showCloud flag makes repeated calls do nothing until the cloud is shown again.
            if (showCloud)
            {
                TransitionUtil.PlayerCloudSfx(false);
                showCloud = false;
            }
        }

        private static void SetSfxTopOrder(ManekiObj _sfxObj)
        {
            _sfxObj.sfxMono.setOrder(1000 + 1);
        }
    }

    public class Vector2Comparer : IEqualityComparer<Vector2>
    {
        public Vector2Comparer() { }

        public bool Equals(Vector2 x, Vector2 y)
        {
            // Components are compared exactly, with no tolerance, so values that differ by a tiny
            // float error are unequal.
            return x.x == y.x && x.y == y.y;
        }

        public int GetHashCode(Vector2 obj)
        {
            // Each component is truncated to an int and the two are XORed. For example, (3.7, 5.2)
            // gives 3 ^ 5 = 6, and (1, 2) and (2, 1) both give 3. Vectors that are equal under
            // Equals always get the same hash.
            return (int)obj.x ^ (int)obj.y;
        }
    }
}
