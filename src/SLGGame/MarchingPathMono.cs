/*
 * Draws one march on the world map as a line with a scrolling texture and a ship sprite that
 * slides along it toward the end point. InitInfo picks the self, guild or enemy line, turns server
 * grid coordinates into screen positions, works out the total and remaining time of the current
 * stage, places the ship where it should be right now, and subscribes to stage, speed, delete and
 * delete-all messages. The message handlers retarget, retime or release the path. Recycle
 * unsubscribes all four handlers and hands the object back to the cache. Update scrolls the
 * texture, advances and clamps the ship, fires the arrival effect once, and keeps the camera on a
 * selected ship. InitSimulateInfo and SimulateMarch are scripted setups that start at the
 * beginning of the path and register no messages.
 */
using UnityEngine;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class MarchingPathMono : MonoBehaviour
    {
        public Vector3 DirectionNor { get { return directionNor;} }
        public MarchInfo MarchPathInfo { get { return _m_MarchInfo ;} }
        public MarchingAirShipMono _CurShowShip { get { return _m_CurShowShip; } }

        public void InitInfo(MarchInfo _info)
        {
            _m_MarchInfo = _info;
            // Remembers the stage at setup; StageChange reads it to tell a marching-to-returning
            // turn from any other return.
            _m_OldMarchStatus = _m_MarchInfo.stageType;
            SelfLine.gameObject.SetActive(false);
            GuildLine.gameObject.SetActive(false);
            EnemyLine.gameObject.SetActive(false);

            // The player's own march uses the self line. Another player's march uses the guild
            // line only when both share a nonzero guild id, so two players with no guild (id 0)
            // are not treated as allies.
            if (_info.uid == Singleton<CharacterMgr>.instance.PlayerId)
            {
                _m_CurMarchingPathType = MarchingPathType.Self;
                _m_CurLine = SelfLine;
                SelfLine.gameObject.SetActive(true);
            }
            else
            {
                var tempIsGuild = Singleton<CharacterMgr>.instance.GuildId != 0 && Singleton<CharacterMgr>.instance.GuildId == _info.guildID;
                _m_CurMarchingPathType = tempIsGuild ? MarchingPathType.Guild : MarchingPathType.Enemy;
                _m_CurLine = tempIsGuild ? GuildLine : EnemyLine;
                GuildLine.gameObject.SetActive(tempIsGuild);
                EnemyLine.gameObject.SetActive(!tempIsGuild);
            }

            // Update scrolls this material's offset. The scale is reset to (1,1) because
            // StageChange flips it to -1 on a return, and the object may be reused from the cache.
            material = _m_CurLine.materials[0];
            material.mainTextureScale = new Vector2(1f, 1f);

            _m_SeverCityPos = new Vector2(_info.cityX, _info.cityY);
            _m_SeverTargetPos = new Vector2(_info.targetX, _info.targetY);
            _m_SeverStageChgPos = new Vector2(_info.stageStartX, _info.stageStartY);

            _m_RealStageChgPos = Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverStageChgPos);
            _m_RealCityPos = Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverCityPos);
            _m_RealTargetPos = Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverTargetPos);
            // Only the Marching stage runs city to target; any other stage, such as BackCity, runs
            // target to city.
            var tempStart = _info.stageType == (int)MarchingStatus.Marching ? _m_RealCityPos : _m_RealTargetPos;
            _m_ClientEndPos = _info.stageType == (int)MarchingStatus.Marching ? _m_RealTargetPos : _m_RealCityPos;

            //ClientCurrentTime-StartTime/时间
            var tempCurDeltTime = (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(_info.stageStartTm));
            // A client clock that is behind the stage start would give a negative elapsed time, so
            // it is clamped to zero.
            tempCurDeltTime = Mathf.Max(0f, tempCurDeltTime);

            //速度
            _totalTime = _info.stageType == (int)MarchingStatus.Marching ? (_m_SeverStageChgPos - _m_SeverTargetPos).magnitude / _info.stageSpeed: (_m_SeverStageChgPos - _m_SeverCityPos).magnitude / _info.stageSpeed;
            // The total time is the server-space distance from the stage-change point to the
            // stage's end, divided by stageSpeed. For example, stage start (10,0), target (40,0)
            // and speed 3 give 10 s. If 4 s have already passed, 6 s remain.
            _remainTime = _totalTime - tempCurDeltTime;


            var tempDirection = _m_ClientEndPos - tempStart;
            directionNor = tempDirection.normalized;
            // The screen speed is chosen so the ship covers the screen distance from the
            // stage-change point to the end in the same total time. A zero total time falls back
            // to speed 1 so there is no division by zero.
            clientSpeed = _totalTime == 0 ? 1f : (_m_ClientEndPos - _m_RealStageChgPos).magnitude / _totalTime;

            // Texture scroll speed comes from the ratio of stage speed to the base march speed,
            // clamped to 1..32 and truncated to an int. For example, a ratio of 2.7 gives 2.
            _m_MaterialSpeed = TransitionUtil.GetMarchingSpeedUp((int)Mathf.Clamp(_m_MarchInfo.stageSpeed / RefData.GeneralTable.Instance.MarchInitialSpeed, 1f, 32f));
            transform.localPosition = tempStart;

            // This must run before the ship is placed, because it chooses which ship object
            // _m_CurShowShip refers to.
            DisposeDifferentShip(_m_MarchInfo.marchType, _m_MarchInfo.stageType);

            //飞船的位置
            var tShipV2 = tempCurDeltTime * clientSpeed * directionNor;
            // Starts the ship at the stage-change point, moved on by elapsed time times speed
            // along the direction, at z -10.
            _m_CurShowShip.transform.position = new Vector3(tShipV2.x + _m_RealStageChgPos.x, tShipV2.y + _m_RealStageChgPos.y, -10f);

            //投影
            var tAB_x = tempStart.x - _m_ClientEndPos.x;
            var tAB_y = tempStart.y - _m_ClientEndPos.y;

            var tum = (_m_CurShowShip.transform.position.x - tempStart.x) * tAB_x + (_m_CurShowShip.transform.position.y - tempStart.y) * tAB_y;
            tum /= tAB_x * tAB_x + tAB_y * tAB_y;

            var tPartPos_x = tempStart.x + tum * tAB_x;
            var tPartPos_y = tempStart.y + tum * tAB_y;

            _m_CurShowShip.transform.position = new Vector3(tPartPos_x, tPartPos_y, -10f);

            _m_CurShowShip.InitInfo(tempStart, _m_CurMarchingPathType, this);
            // Point 1 of the line is set to the offset from start to end, not to an absolute
            // position, because the root was moved to the start above.
            _m_CurLine.SetPosition(1,tempDirection);

            // During the Marching stage, Monster and OtherCastles marches are armed for the
            // one-time arrival effect in Update. Other march types are marked as already shown.
            if (_m_MarchInfo.stageType == (int)MarchingStatus.Marching)
            {
                switch (_m_MarchInfo.marchType)
                {
                    case (int)MarchTypeEnum.Monster:
                        _m_IsAlreadyShow = false;
                        break;
                    case (int)MarchTypeEnum.OtherCastles:
                        _m_IsAlreadyShow = false;
                        break;
                    default:
                        _m_IsAlreadyShow = true;
                        break;
                }
            }

            // Recycle removes all four of these subscriptions, so they last until this path is
            // released.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, StageChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_SPEEDCHG, SpeedChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_DELETE,MarchDelete);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_DELETEALL,MarchDeleteALL);
        }

        /// <summary>
        /// 根据不同的状态刷新不同的行军图镖
        /// </summary>
        /// <param name="_marchType"></param>
        /// <param name="_stageType"></param>
        private void DisposeDifferentShip(int _marchType, int _stageType)
        {
            // Only the Marching and BackCity stages choose a ship. Gather marches show GatherShip
            // and all other marches show AttackShip. In any other stage the current ship and its
            // active state stay as they are.
            var tIsGather = _marchType == (int)MarchTypeEnum.Gather;
            var tStatus = (MarchingStatus)_stageType;
            switch (tStatus)
            {
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                    AttackShip.gameObject.SetActive(!tIsGather);
                    GatherShip.gameObject.SetActive(tIsGather);
                    _m_CurShowShip = tIsGather ? GatherShip : AttackShip;
                    break;
            }
        }

        private void SpeedChange(object _objs)
        {
            var tData = (SlgMsgSpeedChange)_objs;
            // Every path receives this broadcast, so a path only reacts to its own player and
            // team.
            if (tData.playerID != _m_MarchInfo.uid || tData.teamID != _m_MarchInfo.teamId)
            {
                return;
            }
            // tBase is the old speed divided by the new one. For example, going from speed 2 to
            // speed 4 gives tBase 0.5, so the screen speed doubles and the total time halves. The
            // remaining time is taken straight from the message's overTime.
            var tBase = _m_MarchInfo.stageSpeed / (float)tData.speed;
            clientSpeed = clientSpeed / tBase;

            _m_MaterialSpeed =  TransitionUtil.GetMarchingSpeedUp((int)Mathf.Clamp(tData.speed/ RefData.GeneralTable.Instance.MarchInitialSpeed,1f,32f));
            _totalTime = _totalTime * tBase;
            _remainTime = tData.overTime;
        }

        //阶段切换
        private void StageChange(object _obj)
        {
            var tInfo = _obj as MarchInfo;
            // The message is filtered by player and team. The stored info is then replaced by the
            // new one, so any later reads, including the speed used below, come from the new
            // stage.
            if (tInfo.uid != _m_MarchInfo.uid || tInfo.teamId != _m_MarchInfo.teamId)
            {
                return;
            }
            _m_MarchInfo = tInfo;
            var tCEnum = (MarchingStatus)tInfo.stageType;
            switch(tCEnum)
            {
                // Stages where the march leaves the map release the path at once.
                case MarchingStatus.Visiting:
                    Recycle();
                    break;
                case MarchingStatus.Collection:
                    Recycle();
                    Debug.Log("开始采集" + Time.time); 
                    break;
                case MarchingStatus.DefendCity:
                    Recycle();
                    Debug.Log("守城" + Time.time); 
                    break;
                case MarchingStatus.ArrivedHome:
                    Recycle();
                    Debug.Log("到家" + Time.time); 
                    break;
                case MarchingStatus.Garrison:
                    Recycle();
                    Debug.Log("驻扎" + Time.time); 
                    break;
                case MarchingStatus.DefendFriend:
                    Recycle();
                    Debug.Log("协防其他玩家成功" + Time.time); 
                    break;
                case MarchingStatus.BackCity:
                    // A return is animated in place only when this path was set up in the Marching
                    // stage. Otherwise the path is released and a new one would have to show the
                    // return.
                    if (_m_OldMarchStatus == (int)MarchingStatus.Marching)
                    {
                        _m_ClientEndPos = _m_RealCityPos;

                        // Flipping the texture scale mirrors the scrolling pattern for the return.
                        // The direction is negated, and the ship's facing is rebuilt from the root
                        // position.
                        material.mainTextureScale = new Vector2(-1, 1);

                        directionNor = -directionNor;
                        _m_MaterialSpeed = TransitionUtil.GetMarchingSpeedUp((int)Mathf.Clamp(_m_MarchInfo.stageSpeed/RefData.GeneralTable.Instance.MarchInitialSpeed,1f,32f));
                        _m_CurShowShip.InitInfo(transform.localPosition,_m_CurMarchingPathType, this);
                        // A stage start equal to the target means the march turned back at the
                        // target. The timing then covers the full target-to-city distance minus
                        // the time already passed, and the screen speed is recomputed over that
                        // span.
                        if (_m_MarchInfo.stageStartX == _m_MarchInfo.targetX && _m_MarchInfo.stageStartY == _m_MarchInfo.targetY)
                        {
                            var tCurDeltTime = (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(_m_MarchInfo.stageStartTm));
                            tCurDeltTime = Mathf.Max(0f, tCurDeltTime);
                            _totalTime = (_m_SeverTargetPos - _m_SeverCityPos).magnitude / _m_MarchInfo.stageSpeed;
                            _remainTime = _totalTime - tCurDeltTime;

                            var tRL = _m_ClientEndPos - _m_RealTargetPos;
                            var t1 = tRL.magnitude;
                            if (_totalTime == 0)
                            {
                                clientSpeed = 1;
                            }
                            else
                            {
                                clientSpeed = t1 / _totalTime;
                            }
                        }
                        else
                        {
                            // Otherwise the march was recalled partway. The time covers the
                            // distance from the recall point to the city and starts full. The
                            // screen speed is kept, and only the direction is reversed.
                            var temStartPos = new Vector2(_m_MarchInfo.stageStartX, _m_MarchInfo.stageStartY);
                            var tVec = temStartPos - _m_SeverCityPos;
                            _totalTime = tVec.magnitude / _m_MarchInfo.stageSpeed;
                            _remainTime = _totalTime;
                        }
                    }
                    else
                    {
                        Recycle();
                    }
                    
                    break;
            }
        }

        //行军图镖删除
        private void MarchDelete(object _obj)
        {
            var tInfo = _obj as MarchInfo;
            // The delete message is filtered by player and team, like the other handlers. The
            // delete-all message below releases every path without a filter.
            if (tInfo.uid != _m_MarchInfo.uid || tInfo.teamId != _m_MarchInfo.teamId)
            {
                return;
            }
            Recycle();
        }

        private void MarchDeleteALL(object _obj)
        {
            Recycle();
        }

        private void Recycle()
        {
            // Setting the flag stops any pending arrival effect. After the handlers are removed,
            // the object goes back to the cache keyed by player and team.
            _m_IsAlreadyShow = true;
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_DELETE, MarchDelete);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, StageChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_SPEEDCHG, SpeedChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_DELETEALL,MarchDeleteALL);
            MarchingPathCacheMgr.instance.pushBack2DCacheItem(gameObject,_m_MarchInfo.uid,_m_MarchInfo.teamId);
        }

        //纹理偏移移动方向
        void Update()
        {
            if (material != null)
            {
                // The offset falls steadily with the scroll speed. With the texture scale flipped
                // to -1 on a return, the same decrease shows as reversed motion.
                m_offset -= 0.5f * Time.deltaTime*_m_MaterialSpeed;
                material.mainTextureOffset = new Vector2(m_offset, 0);
            }

            // The ship moves only while stage time remains and the march has a nonzero owner id.
            if (_remainTime > 0 && _m_MarchInfo.uid != 0)
            {
                _remainTime -= Time.deltaTime;
                if (_remainTime <= 0)
                {
                    // The ship still moves during this last frame; OtherBackCity may release the
                    // path here.
                    OtherBackCity();
                }

                
                // After each step the world position is clamped per axis against the end point.
                // The sign of each direction component decides whether the end coordinate is the
                // lower or the upper bound, so the ship cannot pass the end.
                _m_CurShowShip.transform.localPosition += this.directionNor * clientSpeed * Time.deltaTime;
                var tMoveV3 = _m_CurShowShip.transform.position;
                if (directionNor.x < 0)
                {
                    if (tMoveV3.x < _m_ClientEndPos.x)
                    {
                        tMoveV3.x = _m_ClientEndPos.x;
                    }
                }
                else
                {
                    if (tMoveV3.x > _m_ClientEndPos.x)
                    {
                        tMoveV3.x = _m_ClientEndPos.x;
                    }
                }

                if (directionNor.y < 0)
                {
                    if (tMoveV3.y < _m_ClientEndPos.y)
                    {
                        tMoveV3.y = _m_ClientEndPos.y;
                    }
                }
                else
                {
                    if (tMoveV3.y > _m_ClientEndPos.y)
                    {
                        tMoveV3.y = _m_ClientEndPos.y;
                    }
                }

                _m_CurShowShip.transform.position = tMoveV3;

                // While Marching, the fight effect is sent once, the first frame the ship comes
                // within 0.2 units of the end. It carries the server target and the screen end
                // point at the ship's depth.
                if (!_m_IsAlreadyShow)
                {
                    if (_m_MarchInfo.stageType == (int)MarchingStatus.Marching)
                    {
                        var tC = new Vector2(tMoveV3.x, tMoveV3.y);
                        var tD = (tC - _m_ClientEndPos).magnitude;
                        if (tD < 0.2f)
                        {
                            _m_IsAlreadyShow = true;
                            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_FIGHTSFX, new SlgMsgMarchFightsfx(_m_SeverTargetPos, new Vector3(_m_ClientEndPos.x, _m_ClientEndPos.y, tMoveV3.z)));
                        }
                    }
                }


                // When this ship is the selected one and march viewing is on, the camera follows
                // it every frame.
                if (Singleton<WorldMapMgr>.instance.SelectMarchingShowMono == _m_CurShowShip && Singleton<WorldMapMgr>.instance.ViewMarching)
                {
                    Singleton<WorldMapCameraControl>.instance.setPos(_m_CurShowShip.transform.position);
                }
            }
        }

        void OtherBackCity()
        {
            // Only other players' returning marches are removed here when their time runs out. The
            // player's own return waits for a stage message, such as ArrivedHome, to release it.
            if (_m_MarchInfo.stageType == (int)MarchingStatus.BackCity && _m_MarchInfo.uid != Singleton<CharacterMgr>.instance.PlayerId)
            {
                Singleton<WorldMapResource>.instance.DeleteMarchInfo(_m_MarchInfo);
                Recycle();
            }
        }
        /// <summary>
        /// Tutorial setup. It uses TutorialMapMgr coordinates, always shows the guild line and
        /// AttackShip, starts at the beginning of the path, registers no messages and disables the
        /// arrival effect.
        /// </summary>
        public void InitSimulateInfo(MarchInfo _info)
        {
            SelfLine.gameObject.SetActive(false);
            GuildLine.gameObject.SetActive(true);
            EnemyLine.gameObject.SetActive(false);

            _m_CurMarchingPathType = MarchingPathType.Guild;
            _m_CurLine = GuildLine;

            material = _m_CurLine.materials[0];
            material.mainTextureScale = new Vector2(1f, 1f);

            _m_MarchInfo = _info;

            _m_SeverCityPos = new Vector2(_info.cityX, _info.cityY);
            _m_SeverTargetPos = new Vector2(_info.targetX, _info.targetY);

            _m_RealCityPos = Singleton<TutorialMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverCityPos);
            _m_RealTargetPos = Singleton<TutorialMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverTargetPos);

            var tempStart = _info.stageType == (int)MarchingStatus.BackCity? _m_RealTargetPos: _m_RealCityPos;
            _m_ClientEndPos = _info.stageType != (int)MarchingStatus.BackCity? _m_RealTargetPos : _m_RealCityPos;

            // Time is rounded up to whole seconds over the full city-target distance. For example,
            // distance 25 at speed 10 gives 2.5, which becomes 3 s.
            _totalTime = Mathf.CeilToInt((_m_SeverTargetPos - _m_SeverCityPos).magnitude / _info.stageSpeed);

            var tdirection = _m_ClientEndPos - tempStart;
            directionNor = tdirection.normalized;
            clientSpeed = _totalTime != 0 ? tdirection.magnitude / _totalTime : 1f;

            _m_MaterialSpeed = 1f;
            _remainTime = _totalTime;

            _m_CurShowShip = AttackShip;
            // The ship is reset to the root's origin at depth -10. Then the root is moved to the
            // start, which puts the ship there too.
            _m_CurShowShip.transform.localPosition = new Vector3(0, 0, -10);
            _m_CurShowShip.InitInfo(tempStart, _m_CurMarchingPathType,this);
            transform.localPosition = tempStart;
            _m_CurLine.SetPosition(1, tdirection);

            _m_IsAlreadyShow = true;
        }

        /// <summary>
        /// Same scripted setup as InitSimulateInfo, but it uses the self line and WorldMapMgr
        /// coordinates.
        /// </summary>
        public void SimulateMarch(MarchInfo _info)
        {
            SelfLine.gameObject.SetActive(true);
            GuildLine.gameObject.SetActive(false);
            EnemyLine.gameObject.SetActive(false);

            _m_CurMarchingPathType = MarchingPathType.Self;
            _m_CurLine = SelfLine;

            material = _m_CurLine.materials[0];
            material.mainTextureScale = new Vector2(1f, 1f);

            _m_MarchInfo = _info;

            _m_SeverCityPos = new Vector2(_info.cityX, _info.cityY);
            _m_SeverTargetPos = new Vector2(_info.targetX, _info.targetY);

            _m_RealCityPos = Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverCityPos);
            _m_RealTargetPos = Singleton<WorldMapMgr>.instance.GetArrayToScreenCoordinates(_m_SeverTargetPos);

            var tempStart = _info.stageType == (int)MarchingStatus.BackCity ? _m_RealTargetPos : _m_RealCityPos;
            _m_ClientEndPos = _info.stageType != (int)MarchingStatus.BackCity ? _m_RealTargetPos : _m_RealCityPos;

            //速度
            _totalTime = Mathf.CeilToInt((_m_SeverTargetPos - _m_SeverCityPos).magnitude / _info.stageSpeed);

            var tdirection = _m_ClientEndPos - tempStart;
            directionNor = tdirection.normalized;
            clientSpeed = _totalTime != 0 ? tdirection.magnitude / _totalTime : 1f;

            _m_MaterialSpeed = 1f;
            _remainTime = _totalTime;

            _m_CurShowShip = AttackShip;
            _m_CurShowShip.transform.localPosition = new Vector3(0, 0, -10);
            _m_CurShowShip.InitInfo(tempStart, _m_CurMarchingPathType,this);
            transform.localPosition = tempStart;
            _m_CurLine.SetPosition(1, tdirection);

            _m_IsAlreadyShow = true;
        }
    }
}
