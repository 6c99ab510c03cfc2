/*
 * Holds the server's latest snapshot of the area around the view, keyed by tile: player cities,
 * monsters, resources and marches. SetData replaces the city, monster and resource dictionaries,
 * and swaps the march list when one is sent. It then places the guide's local monster and resource
 * and rebuilds curShowDic, the set of occupied tiles that WorldMapMgr.GridCanPlace reads. The
 * guide targets live until SetSimulatearch is called with a null march. The query helpers search
 * these collections, measuring nearness from the player's city. Two of the request methods answer
 * with messages on the next frame from cached data, and the grid request goes to the server.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// What the server last sent about the tiles around the view: player cities, monsters,
    /// resources and marches, plus the simulated guide monster and resource.
    /// </summary>
    public class WorldMapResource : Singleton<WorldMapResource>
    {
        /// <summary>
        /// Later writes in _refreshShowDic win on a shared tile: resources over monsters over
        /// cities, with the guide targets last.
        /// </summary>
        public Dictionary<Vector2, WorldMapMenuResType> curShowDic = new Dictionary<Vector2, WorldMapMenuResType>(WorldMapMgr.vector2Comparer);
        public Dictionary<Vector2, MonsterInfo> MonsterDic = new Dictionary<Vector2, MonsterInfo>(WorldMapMgr.vector2Comparer);
        public Dictionary<Vector2, ResourceInfo> ResourceDic = new Dictionary<Vector2, ResourceInfo>(WorldMapMgr.vector2Comparer);
        public Dictionary<Vector2, GC2GS_WorldCityUserInfo> UserDic = new Dictionary<Vector2, GC2GS_WorldCityUserInfo>(WorldMapMgr.vector2Comparer);
        /// <summary>
        /// Replaced only when SetData gets a non-null march list.
        /// </summary>
        public List<MarchInfo> MarchInfoList = new List<MarchInfo>();

        public MonsterInfo simulateMonster;
        /// <summary>
        /// (-1,-1) means not placed; the show methods test x &gt;= 0.
        /// </summary>
        public Vector2 simulateMonsterVec = new Vector2(-1f, -1f);
        public ResourceInfo simulateResource;
        public Vector2 simulateResourceVec = new Vector2(-1f, -1f);
        public float simulateResourceTime;
        public DateTime simulateTime;
        public MarchingStatus simulateStatus = MarchingStatus.None;
        public MarchInfo simulateMarch;
        public RealSimulateType realSimulateType = RealSimulateType.None;

        /// <summary>Radius in tiles the radar searches and loads.</summary>
        public int SearchRadius = DmConstant.MapRefreshRadius;

        public void SetData(List<GC2GS_WorldCityUserInfo> _userList, List<GC2GS_WorldCityMonsterInfo> _monsterList, List<GC2GS_WorldCityResourceInfo> _resourceList, List<GC2GS_WorldCityMarchInfo> _marchList)
        {
            // These three are cleared even when their lists are null, so a missing list empties
            // that kind.
            UserDic.Clear();
            MonsterDic.Clear();
            ResourceDic.Clear();
            if (null != _userList)
            {
                foreach (GC2GS_WorldCityUserInfo user in _userList)
                {
                    // Two users on one tile: the later one is kept.
                    UserDic[new Vector2(user.getPosX(), user.getPosY())] = user;
                }
            }
            if (null != _monsterList)
            {
                foreach (GC2GS_WorldCityMonsterInfo m in _monsterList)
                {
                    MonsterInfo info = new MonsterInfo();
                    info.ID = m.getMid();
                    info.RefId = m.getRefId();
                    info.State = m.getState();
                    info.Pos = new Vector2(m.getPosX(), m.getPosY());
                    info.MonsterRef = GrandMapMonsterTable.GrandMapMonstersByKey(info.RefId);
                    MonsterDic[info.Pos] = info;
                }
            }
            if (null != _marchList)
            {
                // Each old march is handed to WorldMapMgr.DeleteMarchInfo before the list is
                // rebuilt, and each new march to OnRecvNewMarch.
                for (int i = MarchInfoList.Count - 1; i >= 0; i--)
                {
                    Singleton<WorldMapMgr>.instance.DeleteMarchInfo(MarchInfoList[i]);
                }
                MarchInfoList.Clear();
                foreach (GC2GS_WorldCityMarchInfo m in _marchList)
                {
                    MarchInfo info = new MarchInfo(m);
                    MarchInfoList.Add(info);
                    Singleton<WorldMapMgr>.instance.OnRecvNewMarch(info);
                }
            }
            if (null != _resourceList)
            {
                foreach (GC2GS_WorldCityResourceInfo r in _resourceList)
                {
                    ResourceInfo info = new ResourceInfo();
                    info.SetData(r);
                    ResourceDic[info.Pos] = info;
                }
            }
            // The guide targets are placed after every dictionary is filled, so _freeTileNear
            // avoids the fresh server objects, and curShowDic is rebuilt after them so their tiles
            // are included.
            _placeSimulate();
            _refreshShowDic();
        }

        private void _refreshShowDic()
        {
            curShowDic.Clear();
            foreach (Vector2 pos in UserDic.Keys) curShowDic[pos] = WorldMapMenuResType.PlayerCity;
            foreach (Vector2 pos in MonsterDic.Keys) curShowDic[pos] = WorldMapMenuResType.Monster;
            foreach (Vector2 pos in ResourceDic.Keys) curShowDic[pos] = WorldMapMenuResType.Resource;
            if (showSimulateMonster()) curShowDic[simulateMonsterVec] = WorldMapMenuResType.Monster;
            if (showSimulateResource()) curShowDic[simulateResourceVec] = WorldMapMenuResType.Resource;
        }

        /// <summary>
        /// During the guide map task (TaskCheckMonster marks the player's first monster) a monster and a resource are put on the nearest free tiles
        /// around the player's city; marches on them are played out locally.
        /// </summary>
        private void _placeSimulate()
        {
            bool guide = Singleton<CharacterMgr>.instance.isFirstMonster;
            if (!guide)
            {
                return;
            }
            Vector2 city = Singleton<CharacterMgr>.instance.Pos;
            // Created once and kept through later SetData calls; uses the first monster table row,
            // or RefId 1 when the table is empty.
            if (null == simulateMonster)
            {
                simulateMonster = new MonsterInfo();
                simulateMonster.ID = 99999999;
                simulateMonster.RefId = GrandMapMonsterTable.Count > 0 ? GrandMapMonsterTable.GrandMapMonsters(0).Id : 1;
                simulateMonster.MonsterRef = GrandMapMonsterTable.Count > 0 ? GrandMapMonsterTable.GrandMapMonsters(0) : default(GrandMapMonster);
                simulateMonsterVec = _freeTileNear(city, new Vector2(-1f, -1f));
                simulateMonster.Pos = simulateMonsterVec;
                SlgMsgSend.SendMsg(SlgMsgType.DONE_SIMULATE_MONSTER, simulateMonster);
            }
            // The resource needs a positive guide resource id and avoids the monster's tile.
            if (null == simulateResource && GeneralTable.Instance.GuideGrandMapResourceId > 0)
            {
                simulateResource = new ResourceInfo();
                simulateResource.SetSimulateDate();
                simulateResourceVec = _freeTileNear(city, simulateMonsterVec);
                simulateResource.Pos = simulateResourceVec;
                // Time to empty the store; for example, Store 600 at speed 2 gives 300, and a
                // speed of zero gives 0 instead of dividing.
                simulateResourceTime = simulateResource.speed > 0f ? simulateResource.Store / simulateResource.speed : 0f;
                SlgMsgSend.SendMsg(SlgMsgType.DONE_SIMULATE_RESOURCE, simulateResource);
            }
        }

        private Vector2 _freeTileNear(Vector2 _center, Vector2 _except)
        {
            // Scans only the top row, y = centre.y + r, of rings 3 to 9, from left to right;
            // centre (50,50) tries (47,53) first. The simulated monster is not in MonsterDic, so
            // _except keeps the resource off its tile.
            for (int r = 3; r < 10; r++)
            {
                for (int dx = -r; dx <= r; dx++)
                {
                    Vector2 pos = _center + new Vector2(dx, r);
                    if (pos != _except && pos.x >= 0 && pos.y >= 0 && pos.x < DmConstant.MapWidth && pos.y < DmConstant.MapHeight && !UserDic.ContainsKey(pos) && !MonsterDic.ContainsKey(pos) && !ResourceDic.ContainsKey(pos) && !Singleton<WorldMapMgr>.instance.IsDangerArea(pos))
                    {
                        return pos;
                    }
                }
            }
            // When no row tile is free, this tile is returned unchecked.
            return _center + new Vector2(3f, 3f);
        }

        public bool showSimulateMonster()
        {
            return null != simulateMonster && simulateMonsterVec.x >= 0f;
        }

        public bool showSimulateResource()
        {
            return null != simulateResource && simulateResourceVec.x >= 0f;
        }

        /// <summary>
        /// Sets the local guide march and its stage. A null march ends the simulation: the target
        /// it was played on leaves the map.
        /// </summary>
        public void SetSimulatearch(MarchInfo _march, MarchingStatus _status)
        {
            // A march being replaced is announced as deleted first.
            if (null != simulateMarch && simulateMarch != _march)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETE, simulateMarch);
            }
            simulateMarch = _march;
            simulateStatus = _status;
            simulateTime = TimeUtil.GetCurrentTimeByClient();
            if (null != _march)
            {
                return;
            }
            // realSimulateType chooses which target leaves; ending the monster also clears the
            // player's first-monster flag, so _placeSimulate stops placing one.
            if (realSimulateType == RealSimulateType.Monster)
            {
                simulateMonster = null;
                simulateMonsterVec = new Vector2(-1f, -1f);
                Singleton<CharacterMgr>.instance.isFirstMonster = false;
                SlgMsgSend.SendMsg(SlgMsgType.DONE_SIMULATE_MONSTER, null);
            }
            else if (realSimulateType == RealSimulateType.Resource)
            {
                simulateResource = null;
                simulateResourceVec = new Vector2(-1f, -1f);
                SlgMsgSend.SendMsg(SlgMsgType.DONE_SIMULATE_RESOURCE, null);
            }
            realSimulateType = RealSimulateType.None;
            // curShowDic is rebuilt only on this ending path.
            _refreshShowDic();
        }

        public float GetDistance(Vector2 _from, Vector2 _to)
        {
            // Straight-line distance in tiles.
            return Vector2.Distance(_from, _to);
        }

        public void DeleteMarchInfo(MarchInfo _info)
        {
            // Removed from this list, then from WorldMapMgr's view.
            MarchInfoList.Remove(_info);
            Singleton<WorldMapMgr>.instance.DeleteMarchInfo(_info);
        }

        public MarchInfo GetMarchInfo(long _uid, int _teamId)
        {
            // First march with that player and team, or null.
            return MarchInfoList.Find(m => m.uid == _uid && m.teamId == _teamId);
        }

        public List<MarchInfo> GetPlayerAllMarch(long _uid)
        {
            return MarchInfoList.FindAll(m => m.uid == _uid);
        }

        /// <summary>The march gathering on a resource tile, or null.</summary>
        public MarchInfo GetResPlayerID(int _x, int _y)
        {
            return MarchInfoList.Find(m => m.targetX == _x && m.targetY == _y && m.stageType == (int)MarchingStatus.Collection);
        }

        public MarchInfo GetGarrisonMyPlayer(int _x, int _y)
        {
            long me = Singleton<CharacterMgr>.instance.PlayerId;
            // My own march garrisoned on that tile, or null.
            return MarchInfoList.Find(m => m.uid == me && m.targetX == _x && m.targetY == _y && m.stageType == (int)MarchingStatus.Garrison);
        }

        public List<MarchInfo> GetALLMarchingStatusMyPlayer(int _x, int _y, MarchingStatus _status)
        {
            long me = Singleton<CharacterMgr>.instance.PlayerId;
            return MarchInfoList.FindAll(m => m.uid == me && m.targetX == _x && m.targetY == _y && m.stageType == (int)_status);
        }

        public Vector2 GetNearMonster()
        {
            // Server monsters only; the simulated monster is not in MonsterDic.
            return _nearest(MonsterDic.Keys, null);
        }

        public Vector2 GetNearPlayer()
        {
            long me = Singleton<CharacterMgr>.instance.PlayerId;
            // Skips my own city.
            return _nearest(UserDic.Keys, p => UserDic[p].getUid() != me);
        }

        /// <summary>The nearest free resource of a level (-1: any) and kind (-1: any); (-1,-1) when none.</summary>
        public Vector2 GetNearRes(int _level = -1, int _refId = -1)
        {
            return _nearest(ResourceDic.Keys, p =>
            {
                ResourceInfo r = ResourceDic[p];
                // Free means no march is attached; _refId matches either the resource's RefId or
                // its resource type.
                return r.marchInfo == null && (_level < 0 || r.SourceRef.Level == _level) && (_refId < 0 || r.RefId == _refId || r.SourceRef.ResouceType == _refId);
            });
        }

        private Vector2 _nearest(IEnumerable<Vector2> _keys, Predicate<Vector2> _match)
        {
            Vector2 city = Singleton<CharacterMgr>.instance.Pos;
            Vector2 best = new Vector2(-1f, -1f);
            // Returns (-1,-1) when nothing matches; on equal distance the first key found is kept,
            // and the predicate runs only for keys that are closer.
            float bestDis = float.MaxValue;
            foreach (Vector2 pos in _keys)
            {
                float dis = Vector2.Distance(city, pos);
                if (dis < bestDis && (null == _match || _match(pos)))
                {
                    bestDis = dis;
                    best = pos;
                }
            }
            return best;
        }

        /// <summary>
        /// Answers GET_WORLDCITY_INFO on the next frame (the caller registers after asking) with
        /// the city's owner and level as last sent by the server.
        /// </summary>
        public void ReqWorldCityInfo(int _cityId)
        {
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate
            {
                WorldCityInfo city;
                // An unknown city sends no message.
                if (!Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cityId, out city))
                {
                    return;
                }
                SlgMsgCityInfo info = new SlgMsgCityInfo();
                info.guildId = city.ownGuildId;
                info.guildCode = city.guildCode;
                info.guildName = city.guildName;
                info.cityLv = city.level;
                SlgMsgSend.SendMsg(SlgMsgType.GET_WORLDCITY_INFO, info);
            }));
        }

        public void ReqWorldCityGridInfo(int _cityId, int _gridId)
        {
            // The request goes to the server rather than being answered from the cache.
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_026_GetCityGridInfo(_cityId, _gridId));
        }

        /// <summary>
        /// Answers GET_RES_INFO on the next frame (the caller registers after asking) from the
        /// resource as last loaded.
        /// </summary>
        public void ReqResourceInfo(long _rid)
        {
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate
            {
                foreach (ResourceInfo r in ResourceDic.Values)
                {
                    if (r.ID != _rid)
                    {
                        continue;
                    }
                    SlgMsgResInfo info = new SlgMsgResInfo();
                    info.rid = (int)r.ID;
                    info.posX = (int)r.Pos.x;
                    info.posY = (int)r.Pos.y;
                    info.remainValue = (int)r.Store;
                    // Speed and amount gathered are reported only while a march is gathering; the
                    // amount is elapsed seconds since the stage started times speed, so 120 s at
                    // 2.5 gives 300, truncated to int.
                    info.collectSpeed = null != r.marchInfo ? (int)r.speed : 0;
                    info.collectOwn = null != r.marchInfo ? (int)(TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(r.marchInfo.stageStartTm)) * r.speed) : 0;
                    SlgMsgSend.SendMsg(SlgMsgType.GET_RES_INFO, info);
                    // Stops at the first resource with that id; an unknown id sends nothing.
                    return;
                }
            }));
        }

        /// <summary>A castle's fire went on or off: the area is reloaded, then its tag is told.</summary>
        public void Recv_100_050_OtherCastleFireNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_050_OtherCastleFireNoticeRes _msg)
        {
            foreach (KeyValuePair<Vector2, GC2GS_WorldCityUserInfo> pair in UserDic)
            {
                // Acts on the first city owned by the noticed player; a player with no loaded city
                // is ignored.
                if (pair.Value.getUid() != _msg.getUid())
                {
                    continue;
                }
                Vector2 pos = pair.Key;
                // The tile is captured so UPDATE_CITY_FIRE names it once the reload's callback
                // runs.
                Singleton<WorldMapMgr>.instance.SendLoadWorldCity(-1, delegate
                {
                    SlgMsgVector2 vec = new SlgMsgVector2();
                    vec.value = pos;
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CITY_FIRE, vec);
                }, false);
                return;
            }
        }

        public void Discard()
        {
            // Clears the server data and the guide march.
            UserDic.Clear();
            MonsterDic.Clear();
            ResourceDic.Clear();
            MarchInfoList.Clear();
            curShowDic.Clear();
            simulateMarch = null;
            simulateStatus = MarchingStatus.None;
        }
    }
}
