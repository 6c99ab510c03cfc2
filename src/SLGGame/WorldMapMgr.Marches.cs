/*
 * Keeps the world map's march display in step with the server. Server notices about new, changed,
 * accelerated, relocated or removed marches update the MarchInfo records cached in
 * WorldMapResource, then go out as SlgMsgSend messages so listeners can redraw paths, collection
 * flags and team status. For the local player's own teams, stage changes also update
 * BattleTeamInfo, and the march list is refreshed before the UI is told. Outgoing requests are
 * written through WCGGSClientListener; several store one pending callback in a field that the
 * matching OnRecv handler runs once and clears. When a collection or monster request targets the
 * simulated resource or monster, the whole march is played out locally with timed tasks.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using GC2GS.p005_WorldCityOp;
using SLGGame.RefData;
using UnityEngine;

// 负责Data分发与Ground显示的结偶
namespace SLGGame
{
    public partial class WorldMapMgr : Singleton<WorldMapMgr>
    {
         /// <summary>
         /// Casts the payload to SlgMsgMarchFightsfx and looks up the ground object at the server
         /// position. The wild-monster battle effect from GeneralTable is played at the client
         /// position only when that tile is loaded and holds a Monster or a City. The callback sets
         /// each spawned effect's order to 1001.
         /// </summary>
         void NoticePlayFightSfx(object _obj)
        {
            SlgMsgMarchFightsfx msgInfo = (SlgMsgMarchFightsfx) _obj;
            
            GroundMapObjectRef refObj = GetGroundMapObjectRef(msgInfo.severPos);

            if (null != refObj)
            {
                if(refObj.mapObjectElement == MapObjectElement.Monster || refObj.mapObjectElement == MapObjectElement . City)
                {
                    Singleton<ManekiMgr>.instance.PlaySfx (msgInfo.clientPos, GeneralTable . Instance . WildMonsterBattleSfx . Value . MainId, GeneralTable . Instance . WildMonsterBattleSfx . Value . SubId, _sfxObj => { _sfxObj.sfxMono.setOrder (1001); }, detailMapRoot);
                }
            }
        }
        


        /// <summary>
        /// Acts only for the local player's ID. The team's marching status is set at once, but
        /// UPDATE_MARCH_MYSTAGECHG is sent only from the RequestGetMyMarchList callback, so
        /// listeners get the message after the march list has been requested again.
        /// </summary>
        void TeamMyStageTypeChg(long _playerUID, int _teamID, int _stageType, int _stageTime)
        {
            if (_playerUID == Singleton<CharacterMgr>.instance.PlayerId)
            {
                BattleTeamInfo _teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);
                _teamInfo.SetMarchingStatus((MarchingStatus) _stageType);
                Singleton<BattleTeamMgr>.instance.RequestGetMyMarchList(() =>
                {
                     SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG,
                        new SlgMsgMarchMyStageChg(_teamID, _stageType, _stageTime));
                });
                
            }
        }
        
        /// <summary>
        /// Own-team bookkeeping runs first for every new march. After that, a Collection stage
        /// raises the collection flag on the target tile, Marching and BackCity draw a path, and
        /// any other stage gets nothing more here.
        /// </summary>
        public void OnRecvNewMarch(MarchInfo _marchInfo)
        {
            TeamMyStageTypeChg(_marchInfo.uid,_marchInfo.teamId, _marchInfo.stageType, _marchInfo.stageStartTm);
            MarchingStatus marchState = (MarchingStatus)_marchInfo.stageType;
            switch (marchState)
            {
                case MarchingStatus.Collection:
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG,new SlgMsgFlag(_marchInfo.uid, _marchInfo.targetX, _marchInfo.targetY, true));
                   break;
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                    CreateMarchingPath(_marchInfo);
                    break;
            }
        }

        /// <summary>
        /// Undoes what OnRecvNewMarch showed. Collection lowers the target flag by sending false,
        /// and Marching and BackCity send a delete for the path. Nothing is removed from the
        /// WorldMapResource cache here, and other stages send nothing.
        /// </summary>
        public void DeleteMarchInfo(MarchInfo _info)
        {
            MarchingStatus marchState = (MarchingStatus)_info.stageType;
            switch (marchState)
            {
                case MarchingStatus.Collection:
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG,new SlgMsgFlag(_info.uid, _info.targetX, _info.targetY, false));
                    break;
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                    SlgMsgSend.SendMsg (SlgMsgType.UPDATE_MARCH_DELETE, _info);
                    break;
            }
        }

        //服务器推送的派驻城池坐标改变
        public void OnRecvSelfMarchMovingCity(GC2GS_005_014_NoticeCityMove _msg)
        {
            //获取自身行军信息，移除旧路径，建立新路径
            List<MarchInfo> _marchList = Singleton<WorldMapResource>.instance.GetPlayerAllMarch(_msg.getUid());
            // Every cached march of the player in the notice gets the new city coordinates,
            // whatever its stage.
            for (int i = 0; i < _marchList.Count; i++)
            {
                _marchList[i].cityX = _msg.getPosX();
                _marchList[i].cityY = _msg.getPosY();
                // The stage start time is shifted by the seconds TimeUtil reports between the
                // client's current time and the stored start. This happens before the path is
                // rebuilt, so the new path starts from the shifted time.
                _marchList[i].stageStartTm += (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(),
                                                  TimeUtil.GetDataTime(_marchList[i].stageStartTm));
                switch ((MarchingStatus) _marchList[i].stageType)
                {
                    // A Marching team restarts from the new city position. A BackCity team
                    // restarts from its target and heads for the updated cityX/cityY. In both
                    // cases the old path is deleted before the new one is created, so no duplicate
                    // line is left behind. Other stages only get the new coordinates and time.
                    case MarchingStatus.Marching:
                        _marchList[i].stageStartX = _msg.getPosX();
                        _marchList[i].stageStartY = _msg.getPosY();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETE, _marchList[i]);
                        CreateMarchingPath(_marchList[i]);
                        break;
                    case MarchingStatus.BackCity:
                        _marchList[i].stageStartX = _marchList[i].targetX;
                        _marchList[i].stageStartY = _marchList[i].targetY;
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETE, _marchList[i]);
                        CreateMarchingPath(_marchList[i]);
                        break;
                }
            }
        }

        //服务器推送他人派驻城坐标改变时，路过的获取的行军路径数据
        public void OnRecvGetMarchMovingCity(GC2GS_005_034_NoticeCityMoveMarchChangeRes _msg)
        {
            // A notice for a march this client has not cached is ignored.
            MarchInfo m_info = Singleton<WorldMapResource>.instance.GetMarchInfo(_msg.getUid(), _msg.getTeamId());
            if (null == m_info)
            {
                return;
            }
            m_info.targetX = _msg.getPosX();
            m_info.targetY = _msg.getPosY();
            // Speed goes through TransitionUtil.MarchingSToC before it is stored. The stage-change
            // and acceleration handlers below store the speed exactly as received.
            m_info.stageSpeed = TransitionUtil.MarchingSToC(_msg.getSpeed());
            m_info.stageStartTm = _msg.getStageStartTm();
            m_info.stageType = _msg.getStageType();
            MarchingStatus marchState = (MarchingStatus) m_info.stageType;
            switch (marchState)
            {
                
                // Marching restarts from the owner's stored city coordinates, while BackCity keeps
                // its existing stage start. Any other stage returns without redrawing, but the
                // fields above have already been overwritten.
                case MarchingStatus.Marching:
                    m_info.stageStartX = m_info.cityX;
                    m_info.stageStartY = m_info.cityY;
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETE, m_info);
                    CreateMarchingPath(m_info);
                    break;
                case MarchingStatus.BackCity:
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETE, m_info);
                    CreateMarchingPath(m_info);
                    break;
                default:
                    return;
            }
        }
        
        public void RequestMarchCollection(DLMapPos _pos, int _teamID, long _resID)
        {
            UnityEngine.Vector2 vec = _pos.ToVector2();
            
            
            // The simulated path is taken only when the simulated resource is shown and the
            // requested tile equals simulateResourceVec under Unity's Vector2 ==, which is an
            // approximate comparison. Unlike the monster version, this path does not check whether
            // a simulation is already running.
            if (Singleton<WorldMapResource>.instance.showSimulateResource() && Singleton<WorldMapResource>.instance.simulateResourceVec == vec)
            {
                // Sends UPDATE_MARCH_START directly, as if the server had accepted the march.
                Singleton<WorldMapMgr>.instance.OnRecvMarchCollection();
                Singleton<WorldMapResource>.instance.realSimulateType = RealSimulateType.Resource;
                Singleton<WorldMapResource>.instance.SetSimulatearch(MarchInfo.ShowMarch(Singleton<CharacterMgr>.instance.Pos, vec, false), MarchingStatus.Marching);
                Singleton<WorldMapResource>.instance.simulateMarch.teamId = _teamID;
                BattleTeamInfo _teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);
                _teamInfo.SetMarchingStatus(MarchingStatus.Marching);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                // Travel time is distance divided by the simulated speed, rounded up to whole
                // seconds. For example, distance 10 at speed 3 gives 3.33, which becomes 4. The
                // same value is used for both the outbound and the return leg.
                float finishFightTime  =   (int)Math.Ceiling( Singleton<WorldMapResource>.instance.GetDistance(vec, Singleton<CharacterMgr>.instance.Pos) / Singleton<WorldMapResource>.instance.simulateMarch.stageSpeed);
                
                // Runs after the outbound travel time: the team switches to Collection and the
                // collection flag is raised on the simulated resource tile.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                    _teamInfo.SetMarchingStatus(MarchingStatus.Collection);
                    Singleton<WorldMapResource>.instance.SetSimulatearch(Singleton<WorldMapResource>.instance.simulateMarch, MarchingStatus.Collection);
                    Singleton<WorldMapResource>.instance.simulateMarch.teamId = _teamID;
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG,new SlgMsgFlag(Singleton<CharacterMgr>.instance.PlayerId, (int)Singleton<WorldMapResource>.instance.simulateResourceVec.x, (int)Singleton<WorldMapResource>.instance.simulateResourceVec.y, true));
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                }), finishFightTime );
                
                // Runs at travel time plus the rounded-up simulateResourceTime. It sends the
                // simulated collection message with the resource RefId, starts a return march from
                // the resource to the player, lowers the flag, and schedules the final reset after
                // one more travel time. For example, travel 4 and resource time 2.5 give
                // collecting at 4, returning at 7 and reset at 11.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                        
                    WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_048_SimulationCollection(Singleton<WorldMapResource>.instance.simulateResource.RefId,_teamID,vec));
                    Singleton<WorldMapResource>.instance.SetSimulatearch(MarchInfo.ShowMarch(vec, Singleton<CharacterMgr>.instance.Pos, false), MarchingStatus.BackCity);
                    Singleton<WorldMapResource>.instance.simulateMarch.teamId = _teamID;
                    _teamInfo.SetMarchingStatus(MarchingStatus.BackCity);
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG,new SlgMsgFlag(Singleton<CharacterMgr>.instance.PlayerId, (int)Singleton<WorldMapResource>.instance.simulateResourceVec.x, (int)Singleton<WorldMapResource>.instance.simulateResourceVec.y, false));
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                                		
                    // The final step sets the team to None and clears the simulated march by
                    // passing null.
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                        _teamInfo.SetMarchingStatus(MarchingStatus.None);
                        Singleton<WorldMapResource>.instance.SetSimulatearch( null, MarchingStatus.None);
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                    }), finishFightTime );
                }), (finishFightTime +  
                    
                    Mathf.CeilToInt(Singleton<WorldMapResource>.instance.simulateResourceTime)
                    
                    
                    ));
             
                // Returns so that no real collection request is sent for a simulated target.
                return;
            }
     
            // A real request carries the tile, the team and the resource ID exactly as the caller
            // gave them.
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_003_MarchCollection(_pos, _teamID, _resID));
        }

        /// <summary>
        /// Only one cancel callback is held at a time. A second request before the reply replaces
        /// the first one's callback.
        /// </summary>
        private Action _m_RequestMarchCallBack;
        public void RequestMarchCancle(int _teamID ,Action _callBack)
        {
            _m_RequestMarchCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_008_MarchCancle(_teamID));
            
        }

        /// <summary>
        /// The march display is stopped and the broadcast sent before the caller's callback runs.
        /// The callback is cleared after use, so a repeated reply does not call it again.
        /// </summary>
        public void OnRecvMarchCancle()
        {
            StopShowMarching();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYCANCELCHG, null);
            Debug.Log("自己的行军取消");
            if (null != _m_RequestMarchCallBack)
            {
                _m_RequestMarchCallBack();
                _m_RequestMarchCallBack = null;
            }
        }

        /// <summary>
        /// Holds the single pending acceleration callback. Like the cancel callback, a newer
        /// request overwrites it.
        /// </summary>
        private Action _m_MarchAccelerateCallBack;
        public void RequestMarchAccelerate(int _teamID, Action _callBack)
        {
            _m_MarchAccelerateCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_009_MarchAccelerateRes(_teamID));
        }
        
        /// <summary>
        /// The field is cleared whether or not a callback was set.
        /// </summary>
        public void OnRecvMarchAccelerate()
        {
            if (null != _m_MarchAccelerateCallBack)
            {
                _m_MarchAccelerateCallBack();
            }
            _m_MarchAccelerateCallBack = null;
        }

         public void RequestMarchMonster(DLMapPos _pos, int _teamID)
         {
             UnityEngine.Vector2 vec = _pos.ToVector2();
             // Matches the simulated monster by exact tile, the same way the resource branch does.
             if (Singleton<WorldMapResource>.instance.showSimulateMonster() && Singleton<WorldMapResource>.instance.simulateMonsterVec == vec)
             {
                 // Refuses to start while any simulated march is in progress and logs an error
                 // instead.
                 if (Singleton<WorldMapResource>.instance.simulateStatus != MarchingStatus.None)
                 {
                     Debug.LogError("已经有模拟行军的");
                     return;
                 }
                 Singleton<WorldMapMgr>.instance.OnRecvMarchMonster();
                 Singleton<WorldMapResource>.instance.realSimulateType = RealSimulateType.Monster;
                 Singleton<WorldMapResource>.instance.SetSimulatearch(MarchInfo.ShowMarch(Singleton<CharacterMgr>.instance.Pos, vec, false), MarchingStatus.Marching);
                 Singleton<WorldMapResource>.instance.simulateMarch.teamId = _teamID;
                 BattleTeamInfo _teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);
                 _teamInfo.SetMarchingStatus(MarchingStatus.Marching);
                 SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                 float finishFightTime  =   (int)Math.Ceiling( Singleton<WorldMapResource>.instance.GetDistance(vec, Singleton<CharacterMgr>.instance.Pos) / Singleton<WorldMapResource>.instance.simulateMarch.stageSpeed);
                 // Runs on arrival after the rounded-up travel time and switches the team to
                 // Fighting.
                 ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                     _teamInfo.SetMarchingStatus(MarchingStatus.Fighting);
                     Singleton<WorldMapResource>.instance.SetSimulatearch(Singleton<WorldMapResource>.instance.simulateMarch, MarchingStatus.Fighting);
                     Singleton<WorldMapResource>.instance.simulateMarch.teamId = _teamID;
                     SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                     
                 }), finishFightTime );
                 
                 // The fight always lasts a fixed 2 seconds. Then the simulated hit-monster
                 // message goes to the server, the return march starts, and the reset follows one
                 // more travel time later. For example, travel 5 gives fighting at 5, returning at
                 // 7 and reset at 12.
                 ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                        
                     WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_047_SimulationHitMonster(Singleton<WorldMapResource>.instance.simulateMonster.RefId,_teamID,vec));
                     Singleton<WorldMapResource>.instance.SetSimulatearch(MarchInfo.ShowMarch(vec, Singleton<CharacterMgr>.instance.Pos, false), MarchingStatus.BackCity);
                     Singleton<WorldMapResource>.instance.simulateMarch.teamId = _teamID;
                     _teamInfo.SetMarchingStatus(MarchingStatus.BackCity);
                     SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                                 		
                     ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                         _teamInfo.SetMarchingStatus(MarchingStatus.None);
                         Singleton<WorldMapResource>.instance.SetSimulatearch( null, MarchingStatus.None);
                         SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamID, 4, 0));
                     }), finishFightTime );
                 }), (finishFightTime + 2f));
                 return;
             }
            // The real attack is sent only when MonsterDic has an entry at exactly this tile. If
            // it does not, nothing is sent and the caller gets no feedback.
            MonsterInfo monsterInfo;
            Singleton<WorldMapResource>.instance.MonsterDic.TryGetValue(vec, out monsterInfo);
            if (null != monsterInfo)
            {
                WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_011_MarchMonster(_pos, _teamID, monsterInfo.ID));
            }
            
        }
        /// <summary>
        /// The arrival handlers here all broadcast the same UPDATE_MARCH_START message with no
        /// payload, so listeners cannot tell from the message which kind of march began.
        /// </summary>
        public void OnRecvMarchGarrisonWorldCity()
         {
             SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, null);
         }
        
         public void OnRecvMarchGarrison()
         {
             SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, null);
         }
        // 发送到达世界城池查看 回包成功则弹出世界城池UI
         public void OnRecvMarchHitWorldCityRes()
         {
             SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, null);
         }
         
         // 发送到达资源点采集  回包成功则弹出资源UI ，总行军结束 更新活动行军数量并 删除资源点行军线和队伍行军线
         public void OnRecvMarchCollection()
         {
             SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, null);
         }
         
         // 发送到达野怪攻击  回包成功则弹出野怪攻击结果UI ，总行军结束 更新活动行军数量并 删除怪兽行军线和队伍行军线
         public void OnRecvMarchMonster()
         {
             SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, null);
         }
         
         // 发送到达玩家城池查看 回包成功则弹出玩家城池UI   ，总行军结束 更新活动行军数量并 删除玩家城池行军线和队伍行军线 
         public void OnRecvMarchHitCastleRes()
         {
             SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, null);
         }

         /// <summary>
         /// Own-team status and the march-list refresh are handled first, so they happen even when
         /// the march below is not cached.
         /// </summary>
         public void OnRecvNoticeMarchStageChange(long _playerID, int _teamID, int _stageType, int _stageTime,
             float _speed, int _chgPosX, int _chgPosY)
        {

            TeamMyStageTypeChg(_playerID, _teamID, _stageType, _stageTime);
            //查找数据是否存在
            MarchInfo m_info = Singleton<WorldMapResource>.instance.GetMarchInfo(_playerID, _teamID);
            if (null == m_info)
            {
                
                return;
            }

            
            // Compares the MarchInfo objects by reference. If the selected march display is
            // showing this very march, it is stopped before the record changes under it.
            if (SelectMarchingShowMono!= null&& SelectMarchingShowMono.GetMarchingPathMono().MarchPathInfo == m_info)
            {
                StopShowMarching();
            }
            
            
            // The previous stage is kept only to decide how a switch to BackCity is drawn.
            int oldStageType = m_info.stageType;
            // The acceleration count starts again with each new stage; OnRecvNoticeMarchAccelerate
            // increments it.
            m_info.acceleCount = 0;
            m_info.stageType = _stageType;
            m_info.stageStartTm = _stageTime;
            m_info.stageSpeed = _speed;
            m_info.stageStartX = _chgPosX;
            m_info.stageStartY = _chgPosY;
            MarchingStatus marchState = (MarchingStatus)_stageType;
            switch (marchState)
            {
                case MarchingStatus.Collection:
                    //彩色的显示，把当前走的线路移除
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, m_info);
                    //格子还不加载
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG,new SlgMsgFlag(m_info.uid, m_info.targetX, m_info.targetY, true));
                    break;
                case MarchingStatus.BackCity:
                    {
                        // The branch depends only on the previous stage. The raw values 1 and 2
                        // are compared directly, and WolrdCityAttack is compared through the enum.
                        if (oldStageType == 1)//来
                        {
                            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, m_info);
                        }
                        else if (oldStageType == 2 )//走
                        {
                            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG,new SlgMsgFlag(m_info.uid, m_info.targetX, m_info.targetY, false));
                            CreateMarchingPath(m_info);
                        }else if (oldStageType == (int) MarchingStatus.WolrdCityAttack)//从世界城池撤出
                         {
                             // Looks up the ground object at the march target to see whether a
                             // loaded world-city grid is being left.
                             GroundMapObjectRef refObj =  GetGroundMapObjectRef(new UnityEngine.Vector2(m_info.targetX,m_info.targetY));
                             // Leaving a world city grid lowers that grid's team count. If the
                             // target tile is not loaded, only the return path is built.
                             if (null != refObj && refObj.mapObjectElement == MapObjectElement.WorldCity)
                             {
                                 // gridID is 1-based, so gridID 3 reads gridInfoList[2]. Lowering
                                 // playerTeamListNum and then sending UPDATE_WORLDCITY_GRIDINFO
                                 // lets the grid display refresh its team count.
                                 WorldCityInfo worldCityInfo= Singleton<WorldMapCityMgr>.instance.WorldCityDic[refObj.relateId];
                                 WorldCityGridInfo gridInfo = worldCityInfo.gridInfoList[refObj.gridID-1];
                                 gridInfo.playerTeamListNum--;
                                     //玩家自己的 退出格子
                                 
                                 SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, new SlgMsgGrid(refObj.relateId,refObj.gridID));
                             }
                             // The return path is built whether or not the grid count was updated.
                             CreateMarchingPath(m_info);
                        }
                        else
                        {
                            CreateMarchingPath(m_info);
                            
                            Debug.Log("开始回城");
                        }
                    }
                    break;
                //回城之后删除行军路线
                case MarchingStatus.ArrivedHome:
                    // The record is removed from the cache first, and the stage change is then
                    // sent with that same object so listeners can remove its drawing.
                    Singleton<WorldMapResource>.instance.DeleteMarchInfo(m_info);
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, m_info);
                    break;
                default:
                    // Every other stage is sent as a plain stage change with no extra handling.
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, m_info);
                    break;
                    
            }
        }

        public void OnRecvNoticeMarchAccelerate(long _uid, int _teamID, int _startTime, float _speed, int _overTime)
        {
            // For the player's own team, this updates the team's MoveSpeed and its acceleration
            // count in BattleTeamMgr, refreshes the march list with no callback, and notifies team
            // management. All of this happens even when the march is not cached.
            if (_uid == Singleton<CharacterMgr>.instance.PlayerId)
            {
                BattleTeamInfo _tempTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);
                _tempTeamInfo.MoveSpeed = _speed;
                Singleton<BattleTeamMgr>.instance.SetMyMarchAcceleCount(_teamID);
                Singleton<BattleTeamMgr>.instance.RequestGetMyMarchList(null);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, new SlgMsgMarchMySpeedManageChg(_teamID, _overTime));
            }

            //查找数据是否存在
            MarchInfo m_info = Singleton<WorldMapResource>.instance.GetMarchInfo(_uid, _teamID);
            if (null == m_info)
            {
                return;
            }
            //刷新自身行军路线的开始时刻
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_SPEEDCHG, new SlgMsgSpeedChange(_uid, _teamID, _speed, _overTime));
            // The server's start time replaces the stored one, so the position along the path is
            // computed again from the new time and speed.
            m_info.stageSpeed = _speed;
            m_info.stageStartTm = _startTime;
            m_info.acceleCount++;
            if (_uid == Singleton<CharacterMgr>.instance.PlayerId)
            {
                // Only the local player's marches get the extra MYSPEEDCHG message, which carries
                // the updated record and the end time.
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, new SlgMsgMarchMySpeedChg(m_info, _overTime));
            }
        }

        public void RequestMarchHitCastleRes(long _playerID, UnityEngine.Vector2 _pos, int _teamID)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_017_MarchHitCastle(_playerID, _pos, _teamID));
        }
        
         public void RequestMarchWorldCityHitCastleRes(int _teamID,int _cityID,int _gridID)
         {
             WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_024_CityGridAttack(_teamID,_cityID,_gridID ));
         }
         

        public void OnRecvShieldStateChange(long _playerID, int _posX, int _posY, int _state)
        {
            //发消息
            bool state = _state == 1;

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_SHIELDSTATECHG, new SlgMsgShield(_playerID, _posX, _posY, state));
        }

        public void RequestMarchCityVisit(int _cityID, int _teamID)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_046_MarchCityVisit(_cityID,_teamID));
        }

        //派驻
        public void RequestMarchGarrison(long _playerID, UnityEngine.Vector2 _pos, int _teamID)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_018_MarchGarrison(_playerID, _pos, _teamID));
        }

        //派驻世界城池
        public void RequestWorldCityMarchGarrison(int _teamID, int _cityID, int _gridID)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_025_CityGridGarrison(_teamID, _cityID, _gridID));
        }
        
        public void RequestMarchDetection(long _playerID)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_019_MarchDetection(_playerID));
        }

        public void OnRecvMarchDetection()
        {
            CommonAwardInfo awardInfo = new CommonAwardInfo();
            

            SLGSingletonUI<GUIWndCommRewardDetiles>.instance.ShowWnd(awardInfo);
        }

        /// <summary>
        /// Holds at most one pending garrison-list callback. Calling RequestGetGarrisonList with no
        /// callback clears any callback already waiting.
        /// </summary>
        private Action GetGarrisonListCallBack;

        public void RequestGetGarrisonList(Action _callBack = null)
        {
            GetGarrisonListCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_012_GarrisonTeam.make_001_GetGarrisonList());
        }

        private List<GC2GS_GarrisonUserInfo> myGarrisonList = new List<GC2GS_GarrisonUserInfo>();
        public List<GC2GS_GarrisonUserInfo> MyGarrisonList
        {
            get
            {
                return myGarrisonList;
            }
        }

        private int otherPlayerGarrisonCount;
        public int OtherPlayerGarrisonCount
        {
            get
            {
                return otherPlayerGarrisonCount;
            }
        }
        
        /// <summary>
        /// Stores the list it is given as the new garrison list, and the other-player count is set
        /// from its size. SetOtherPlayerGarrisonCount can override that count until the next reply
        /// arrives.
        /// </summary>
        public void OnRecvGetGarrisonList(List<GC2GS_GarrisonUserInfo> _info)
        {
            myGarrisonList = _info;
            otherPlayerGarrisonCount = myGarrisonList.Count;
            if (null != GetGarrisonListCallBack)
            {
                GetGarrisonListCallBack();
                GetGarrisonListCallBack = null;
            }
        }

        public void SetOtherPlayerGarrisonCount(int _OtherPlayerGarrisonCount)
        {
            otherPlayerGarrisonCount = _OtherPlayerGarrisonCount;
        }

        /// <summary>
        /// Holds at most one pending repatriation callback, which receives the server's result
        /// code.
        /// </summary>
        private Action<int> TeamRepatriatedResCallBack;
        public void RequestTeamRepatriatedRes(int _teamID, Action<int> _callBack)
        {
            TeamRepatriatedResCallBack = _callBack;
            // _teamID is used as an index into myGarrisonList, and that entry's uid and team ID
            // are what is sent. The garrison list must therefore already be loaded, and the
            // argument must be a valid position in it.
            WCGGSClientListener.instance.sendMesByLog(Writer_012_GarrisonTeam.make_003_TeamRepatriated( myGarrisonList[_teamID].getUid(),myGarrisonList[_teamID].getTeamId()));
        }

        /// <summary>
        /// Passes the result code to the pending callback once, then clears it.
        /// </summary>
        public void OnRecvTeamRepatriatedRes(int _code)
        {
            if (null != TeamRepatriatedResCallBack)
            {
                TeamRepatriatedResCallBack(_code);
                TeamRepatriatedResCallBack = null;
            }
        }

    }
}
