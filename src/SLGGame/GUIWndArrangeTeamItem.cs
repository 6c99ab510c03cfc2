/*
 * Drives one team slot in a team-arrangement list. InitInfoShow gives the slot its team index and
 * works out its lock state from the player level. It then subscribes to the selection and
 * march-speed messages and calls StageChange. StageChange reads the team's marching status, plus
 * either the server march info or the client-side simulated march kept by WorldMapResource, and
 * fills in target name, level, position, and either a countdown or a gathering progress bar. It
 * then registers one per-second handler, CountDownTime or ShowCollectTime, which advances those
 * values on each TimerInSecond message and unregisters itself when it runs out. _onHideWnd, also
 * reached through ResetInfo, drops every subscription, while _onDiscard and _onReset release the
 * resource icon sprite.
 */
namespace SLGGame{    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using GarvaFen;
    using SLGGame.RefData;

    public partial class GUIWndArrangeTeamItem : _ATALBasicUISubWnd<GUIMonoArrangeTeamItem>
    {
        //--------------Cons-----------------
        public GUIWndArrangeTeamItem(GUIMonoArrangeTeamItem _wnd) : base(_wnd)
        {
        }

        //子界面初始化
        protected override void _onWndInitDone()
        {
            // The wrapper lets StageChange set the resource icon by main and sub texture id and
            // lets _onDiscard and _onReset release it, so it has to exist before StageChange draws
            // a collection target.
            _m_ImgResource = new WCGGuiWndSprite(wnd.imgResource);
            // A click either shows the unlock tip for a locked slot or broadcasts this slot's
            // index to every slot.
            ALUGUICommon.combineBtnClick(wnd.btnSelected, BtnSelectedOnClick);
        }

        //子界面显示
        protected override void _onShowWnd()
        {
           
        }

        /// <summary>
        /// Every slot handles the same UPDATE_TEAM_ARRANGESELECT broadcast, so exactly the slot
        /// whose _teamIndex equals the payload shows its selected marker and all the others hide
        /// theirs; a payload of 2 lights slot 2 only.
        /// </summary>
        void UpdateTeamArrangeselect(object _objs)
        {
            // The payload is the boxed int sent by BtnSelectedOnClick; any other payload type
            // throws InvalidCastException when unboxed.
            int _nowArrageTeamId = (int)_objs;
            ALUGUICommon.setGameObjEnable(wnd.goSelected, _nowArrageTeamId == _teamIndex);
        }

        void BtnSelectedOnClick(GameObject _go)
        {
            // A locked slot never broadcasts, so selection cannot move to a team whose level
            // requirement is unmet; the tip text is the localized message formatted with the
            // required level.
            if(_m_IsLock)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ArrayUnlockTips",_m_LimitLevel));
                return;
            }
            // The broadcast also reaches this slot's own UpdateTeamArrangeselect, which is how the
            // clicked slot turns on its marker.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT,_teamIndex);
        }

        /// <summary>
        /// Call this with the slot index before the item shows anything, since every handler and
        /// StageChange compare against or look up _teamIndex.
        /// </summary>
        public void InitInfoShow(int _index)
        {
            _teamIndex = _index;
            // The unlock level is looked up per slot index from the general table.
            _m_LimitLevel = GeneralTable.Instance.ArrayUnlockLevel(_index);
            // With an unlock level of 10, player level 9 locks the slot and level 10 unlocks it.
            // Lock state is computed only here, so a level-up is not reflected until InitInfoShow
            // runs again.
            _m_IsLock = Singleton<CharacterMgr>.instance.PlayerLevel < _m_LimitLevel;
            // The lock overlay follows _m_IsLock, and StageChange hides the idle, status and
            // hero-count widgets while it is set.
            ALUGUICommon.setGameObjEnable(wnd.goLock,_m_IsLock);
            // Each subscription is removed before it is added. Calling InitInfoShow again on a
            // reused item therefore re-registers the handler rather than adding it alongside an
            // existing registration.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, UpdateTeamArrangeselect);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, UpdateTeamArrangeselect);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, UpdateMarchSpeed);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, UpdateMarchSpeed);
            // The status is rendered after the lock state is known because StageChange reads
            // _m_IsLock.
            StageChange();
        }

        /// <summary>
        /// Recycling an item should go through here, so its handlers stop reacting to selection,
        /// speed and timer messages meant for its next use.
        /// </summary>
        public void ResetInfo()
        {
            _onHideWnd();
        }

        /// <summary>
        /// Only the team named in the message reacts. It replaces the countdown with the message's
        /// overTime and redraws using the existing _needTime, which is not recomputed for the new
        /// speed.
        /// </summary>
        void UpdateMarchSpeed(object _objs)
        {
            // The payload must be an SlgMsgMarchMySpeedManageChg, otherwise the cast throws.
            SlgMsgMarchMySpeedManageChg _msg = (SlgMsgMarchMySpeedManageChg)_objs;
            if (_teamIndex == _msg.teamID)
            {
                _countDown = _msg.overTime;
                TimeExhibition();
            }
        }

        /// <summary>
        /// Rebuilds the whole status area from current team state. It chooses between the idle and
        /// busy panels and the hero-count badge, then fills the target details for the current
        /// marching status and starts a fresh per-second timer where one applies.
        /// </summary>
        public void StageChange()
        {
            Vector2 _vecPos = Vector2.zero;

            // SeverMarchInfo may be null, and the Collection, DefendCity, DefendFriend, Visiting
            // and Marching/BackCity cases check for that before using it.
            GC2GS.GC2GS_MyWorldMarchInfo marchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(_teamIndex).SeverMarchInfo;

            BattleTeamInfo _battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamIndex);

            int _HeroNum = _battleTeamInfo.GetBattleTeamHeroCount();
            bool _teamIsIdle = _battleTeamInfo.IsMarchingFreeExceptGarrison();

            // The idle and status panels are mutually exclusive, and both stay hidden on a locked
            // slot.
            ALUGUICommon.setGameObjEnable(wnd.goIdle, _teamIsIdle && !_m_IsLock);
            ALUGUICommon.setGameObjEnable(wnd.goStatus, !_teamIsIdle && !_m_IsLock);
            // The hero-count badge appears only when the team has at least one hero and the slot
            // is unlocked.
            ALUGUICommon.setGameObjEnable(wnd.goTeamNum, _HeroNum > 0 && !_m_IsLock);

            // A team with no heroes gets the add-heroes prompt key; any other team gets the
            // standing key.
            string _idleStr = _HeroNum <= 0 ? "$Win_TeamEdit_09" : "$TeamStanding";//部队需要添加武将
            ALUGUICommon.setLabelTxt(wnd.txtIdle, SLGLanguageSqlite.instance.GetLanguage(_idleStr));

            //重置目标时间计时

            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            // Both per-second handlers are cleared and the countdown zeroed before any case can
            // register one. Switching status therefore never leaves an older countdown or
            // gathering tick running next to the new one.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            _countDown = 0;

            // A busy team starts with every detail widget hidden, and each status case below turns
            // on only the widgets it fills.
            if (!_teamIsIdle)
            {
                ALUGUICommon.setGameObjEnable(wnd.goTargetName, false);
                ALUGUICommon.setGameObjEnable(wnd.goTime, false);
                ALUGUICommon.setGameObjEnable(wnd.goSetAuto, false);

                ALUGUICommon.setGameObjEnable(wnd.goPosition, false);
                ALUGUICommon.setGameObjEnable(wnd.sldGatherer, false);

                ALUGUICommon.setLabelTxt(wnd.txtStatus, _battleTeamInfo.GetMarchingStatusString());

                switch(_battleTeamInfo.MarchingStatu)
                {
                    case MarchingStatus.Collection://采集中
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);
                        // The gathering slider is shown only in this status.
                        ALUGUICommon.setGameObjEnable(wnd.sldGatherer, true);
                        //伪进度条 客户端本地数据偶尔改变 行军信息刷新会延迟
                        //重登异常则模拟结果异常
                        //几种情况的模拟数据开始
                        //1. 重登是收到服务器的行军信息进行行军模拟的初始化
                        //2. 点击行军时进行行军模拟的初始化 结果与重登相同
                        //3. 退出采集状态收回 行军模拟消失


                        if ((Singleton<WorldMapResource>.instance.simulateMarch != null) && Singleton<WorldMapResource>.instance.simulateMarch.teamId == _teamIndex 
                            && Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Collection)
                        {
                            // This branch runs when the client's simulated march belongs to this
                            // team and is in Collection. The break at the end skips the server
                            // data even when the resource reference is missing.
                            Vector2 _vecRes = Singleton<WorldMapResource>.instance.simulateResourceVec;
                            GroundMapObjectRef _refRes = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(Singleton<WorldMapResource>.instance.simulateResource.RefId, true);
                            if ( _refRes != null)
                            {
                                GrandMapResource _res = GrandMapResourceTable.GrandMapResourcesByKey(_refRes.relateId);
                                Item _item = ItemTable.ItemsByKey(_res.ResouceType);
                                _m_ImgResource.setTexture(_item.Icon(0).Value.MainId, _item.Icon(0).Value.SubId);

                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_refRes.name));
                                ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _refRes.level));
                                ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _vecRes.x, ",", _vecRes.y, ")"));

                                _gatherSpeed = Singleton<WorldMapResource>.instance.simulateResource.speed;
                                // Elapsed time counts whole seconds since the simulation started.
                                // A start 30 seconds ago gives _spendGatherTime 30.
                                _spendGatherTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), Singleton<WorldMapResource>.instance.simulateTime);
                                _needGatherTime = Mathf.CeilToInt(Singleton<WorldMapResource>.instance.simulateResourceTime);
                                _m_GatherWeight = Singleton<WorldMapResource>.instance.simulateResource.Store;

                                // With 30 seconds spent and 120 needed, the slider reads 0.25, the
                                // count shows floor(speed × 30) over the stored amount, and the
                                // remaining time shows 90 seconds as H:M:S.
                                wnd.sldGatherer.value = (float)_spendGatherTime / (float)_needGatherTime;

                                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressCount, StringUtil.StringBuild(Mathf.FloorToInt(_gatherSpeed * _spendGatherTime), "/", _m_GatherWeight));//采集速度 采集量
                                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressTime, TimeUtil.ConvertSecondsToFormatStringHMS(_needGatherTime - _spendGatherTime));//"距离采集结束" 采集剩余时间

                                // ShowCollectTime is registered only after the labels it updates
                                // have been filled.
                                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                            }

                            break;
                        }
                        //几种情况的模拟数据结束



                        if (marchInfo == null)
                        {
                            // Without server march info, nothing more can be shown, and the method
                            // ends here.
                            return;
                        }

                        _vecPos = new Vector2(marchInfo.getTargetX(), marchInfo.getTargetY());

                        GroundMapObjectRef _collectionRef = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(marchInfo.getTargetTypeId(), true);
                        if (_collectionRef != null)
                        {
                            GrandMapResource _res = GrandMapResourceTable.GrandMapResourcesByKey(_collectionRef.relateId);
                            Item _item = ItemTable.ItemsByKey(_res.ResouceType);
                            _m_ImgResource.setTexture(_item.Icon(0).Value.MainId, _item.Icon(0).Value.SubId);
                            ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_collectionRef.name));
                            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _collectionRef.level));
                            ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _vecPos.x, ",", _vecPos.y, ")"));

                            // The server sends the gather speed as text in extra data 2. It is
                            // parsed with the invariant culture so "1.5" reads the same on any
                            // device locale, and a non-numeric value throws FormatException.
                            _gatherSpeed = float.Parse(marchInfo.getExtraData2(), System.Globalization.CultureInfo.InvariantCulture);
                            _m_GatherWeight = _battleTeamInfo.TotalWeight;
                            // Elapsed time counts from the start of the current stage in the
                            // server data.
                            _spendGatherTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(marchInfo.getStageStartTm()));
                            // Need time is the team's total weight divided by speed, truncated:
                            // weight 1000 at speed 3 gives 333 seconds.
                            _needGatherTime = (int)(_battleTeamInfo.TotalWeight / _gatherSpeed);

                            wnd.sldGatherer.value = (float)_spendGatherTime / (float)_needGatherTime;

                            ALUGUICommon.setLabelTxt(wnd.txtGathererProgressCount, StringUtil.StringBuild(Mathf.FloorToInt(_gatherSpeed * _spendGatherTime), "/", _m_GatherWeight));//采集速度 采集量
                            ALUGUICommon.setLabelTxt(wnd.txtGathererProgressTime, TimeUtil.ConvertSecondsToFormatStringHMS(_needGatherTime - _spendGatherTime));//"距离采集结束" 采集剩余时间

                            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                        }
                        break;
                    case MarchingStatus.DefendCity:
                        {
                            // Without server march info, this case shows only the status text.
                            if (marchInfo == null) break;
                            ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                            ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);

                            _vecPos = new Vector2(marchInfo.getTargetX(), marchInfo.getTargetY());

                            // The target id packs a city id and a grid index as id / 100 and id %
                            // 100, so 12345 becomes city 123, grid 45.
                            int _cityFatherId = (int)(marchInfo.getTargetId() * 0.01f);
                            int _cityGridIndex = (int)(marchInfo.getTargetId() % 100);

                            WorldCityInfo _cityInfo;
                            Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cityFatherId, out _cityInfo);
                            if (_cityInfo != null)
                            {
                                // The grid name key is built from the city's Occupy value and the
                                // grid index, and the localized result is appended directly after
                                // the city name.
                                string _gridStr = SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("GridName_", _cityInfo.refData.Occupy, "_", _cityGridIndex));
                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_cityInfo.refData.Name), _gridStr));
                                // The level shown is the raw extra data string from the march
                                // info.
                                ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", marchInfo.getExtraData()));
                            }
                            ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _vecPos.x, ",", _vecPos.y, ")"));
                        }
                        break;
                    case MarchingStatus.DefendFriend:
                        if (marchInfo == null) break;
                        _vecPos = new Vector2(marchInfo.getTargetX(), marchInfo.getTargetY());
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);

                        // The guild code is wrapped in brackets and prefixed only when it is
                        // non-empty, so an unaffiliated name shows bare.
                        string _guildCode = !string.IsNullOrEmpty(marchInfo.getGuildCode()) ? StringUtil.StringBuild("[", marchInfo.getGuildCode(), "]") : string.Empty;
                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(_guildCode, marchInfo.getName()));
                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", marchInfo.getExtraData()));
                        ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _vecPos.x, ",", _vecPos.y, ")"));
                        break;
                    case MarchingStatus.Garrison:
                        // A garrisoned team shows nothing but the auto-battle marker, and only
                        // when that flag is set.
                        ALUGUICommon.setGameObjEnable(wnd.goSetAuto, _battleTeamInfo.IsAutoBattleArmy);
                        break;
                    case MarchingStatus.Visiting:
                        if (marchInfo == null) break;
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTime, true);

                        WorldCityInfo _visitingCity;
                        Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue((int)marchInfo.getTargetId(), out _visitingCity);
                        if (_visitingCity != null)
                        {
                            ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_visitingCity.refData.Name)));
                            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", marchInfo.getExtraData()));
                        }
                        ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", marchInfo.getTargetX(), ",", marchInfo.getTargetY(), ")"));

                        // The visit countdown is the table's total visit time minus the seconds
                        // since the stage started. A total of 600 with 150 elapsed gives 450
                        // remaining and a slider of 0.25.
                        int _spendVisitTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(marchInfo.getStageStartTm()));
                        _countDown = GeneralTable.Instance.VisitTotalTime - _spendVisitTime;
                        _needTime = GeneralTable.Instance.VisitTotalTime;

                        TimeExhibition();
                        SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
                        break;
                    case MarchingStatus.Marching:
                    case MarchingStatus.BackCity:
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTime, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);

                        // A march or return that the client is simulating for this team is drawn
                        // from the simulation instead of the server info.
                        if (Singleton<WorldMapResource>.instance.simulateMarch != null && Singleton<WorldMapResource>.instance.simulateMarch.teamId == _teamIndex)
                        {
                            if (Singleton<WorldMapResource>.instance.simulateMarch != null)
                            {
                                MarchInfo _simData = Singleton<WorldMapResource>.instance.simulateMarch;
                                Vector2 _simTarVec = new Vector2(_simData.targetX, _simData.targetY);
                                // _vecPos becomes the simulation's city position, which is the
                                // position label this branch shows.
                                _vecPos = new Vector2(_simData.cityX, _simData.cityY);

                                // Need time is the distance between the target and the city
                                // divided by the simulated stage speed, rounded up: distance 50 at
                                // speed 2 gives 25 seconds, and 51 gives 26.
                                _needTime = (int)Math.Ceiling(Singleton<WorldMapResource>.instance.GetDistance(_simTarVec, _vecPos) / Singleton<WorldMapResource>.instance.simulateMarch.stageSpeed);

                                int _simSpendTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), Singleton<WorldMapResource>.instance.simulateTime);
                                _countDown = _needTime - _simSpendTime;

                                // Only the Resource and Monster simulate types set the name and
                                // level. For any other type, those labels keep whatever text they
                                // already had.
                                switch (Singleton<WorldMapResource>.instance.realSimulateType)
                                {
                                    case RealSimulateType.Resource:
                                        GroundMapObjectRef _resGroundMapObj = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(Singleton<WorldMapResource>.instance.simulateResource.RefId, true);
                                        if (_resGroundMapObj != null)
                                        {
                                            ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_resGroundMapObj.name));
                                            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _resGroundMapObj.level));
                                        }
                                        break;
                                    case RealSimulateType.Monster:
                                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(Singleton<WorldMapResource>.instance.simulateMonster.MonsterRef.NameKey));
                                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", Singleton<WorldMapResource>.instance.simulateMonster.MonsterRef.Level));
                                        break;
                                }
                                ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _vecPos.x, ",", _vecPos.y, ")"));

                                TimeExhibition();
                                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
                            }
                            break;
                        }

                        // Without server march info, the time and position widgets stay enabled
                        // but unfilled, and the method ends.
                        if (marchInfo == null)
                        {
                            return;
                        }
                        Vector2 _cityPos = new Vector2(marchInfo.getCityX(), marchInfo.getCityY());//城市到目标点位置
                        Vector2 _pos = new Vector2(marchInfo.getStageStartX(), marchInfo.getStageStartY());//部队当前位置

                        // BackCity heads for the team's city and Marching heads for the target,
                        // and the position label shows that destination.
                        _vecPos = _battleTeamInfo.MarchingStatu != MarchingStatus.Marching ? _cityPos : new Vector2(marchInfo.getTargetX(), marchInfo.getTargetY());

                        // The server speed is divided by 1000 before use. For a 30-unit distance
                        // from the stage start at speed 1500, that gives 1.5 per second and a need
                        // time of 20 seconds.
                        _needTime = Mathf.CeilToInt((_vecPos - _pos).magnitude / (marchInfo.getStageSpeed() / 1000f));

                        int _spendTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(marchInfo.getStageStartTm()));
                        // If more time has passed than is needed, _countDown is zero or negative,
                        // and the first CountDownTime tick unregisters without redrawing.
                        _countDown = _needTime - _spendTime;
                        
                        MarchTypeEnum _marchType = (MarchTypeEnum)marchInfo.getMarchType();
                        // The march type, not the status, decides how the target is named.
                        switch (_marchType)
                        {
                            case MarchTypeEnum.VisitCity:
                                WorldCityInfo _cityInfo;
                                Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue((int)marchInfo.getTargetId(), out _cityInfo);
                                if (_cityInfo != null)
                                {
                                    ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_cityInfo.refData.Name));
                                    ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", marchInfo.getExtraData()));
                                }
                                break;
                            case MarchTypeEnum.Collection:
                                GroundMapObjectRef _refObj = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(marchInfo.getTargetTypeId(), true);
                                if (_refObj != null)
                                {
                                    ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_refObj.name));
                                    ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _refObj.level));
                                }
                                break;
                            case MarchTypeEnum.Monster:
                                GrandMapMonster _monsterRef = GrandMapMonsterTable.GrandMapMonstersByKey(marchInfo.getTargetTypeId());
                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_monsterRef.NameKey));
                                ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _monsterRef.Level));
                                break;
                            case MarchTypeEnum.Garrison:
                            case MarchTypeEnum.OtherCastles:
                                string _otherCastleGuildCode = !string.IsNullOrEmpty(marchInfo.getGuildCode()) ? StringUtil.StringBuild("[", marchInfo.getGuildCode(), "]") : string.Empty;
                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(_otherCastleGuildCode, marchInfo.getName()));
                                ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", marchInfo.getExtraData()));
                                break;
                            case MarchTypeEnum.OtherCity:
                            case MarchTypeEnum.GarrisonCity:
                                // The same id packing as DefendCity applies here: id / 100 is the
                                // city and id % 100 is the grid.
                                int _fatherId = (int)(marchInfo.getTargetId() * 0.01f);
                                int _targetId = (int)(marchInfo.getTargetId() % 100);

                                WorldCityInfo _city;
                                Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_fatherId, out _city);
                                if (_city != null)
                                {
                                    string _grid = SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("GridName_", _city.refData.Occupy, "_", _targetId));
                                    ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_city.refData.Name), _grid));
                                    ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", marchInfo.getExtraData()));
                                }
                                break;
                        }
                        // All march types share this tail: the destination label, the first time
                        // draw, and the per-second countdown.
                        ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _vecPos.x, ",", _vecPos.y, ")"));
                        TimeExhibition();
                        SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
                        break;
                }
            }
        }

        void TimeExhibition()
        {
            // The time label shows the remaining seconds, and the slider fills with the elapsed
            // fraction.
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_countDown));
            // A need time of zero yields an empty slider instead of a division by zero. A need of
            // 100 with 40 remaining yields 0.6.
            wnd.sliderTime.value = _needTime != 0 ? (float)(_needTime - _countDown) / _needTime : 0;
        }

        void CountDownTime(object _objs)
        {
            // Each TimerInSecond tick removes one second while any remain. The tick that reaches
            // zero draws the final state, and the next tick unregisters.
            if (_countDown > 0)
            {
                _countDown--;
                TimeExhibition();
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            }
        }

        /// <summary>
        /// 显示采集时间
        /// </summary>
        void ShowCollectTime(object _objs)
        {
            // Elapsed time is advanced before the remaining time is computed, so each tick shows
            // one more gathered second. With 119 of 120 spent, the tick moves to 120, remaining 0,
            // and the slider full.
            _spendGatherTime++;
            int _timeRemain = _needGatherTime - _spendGatherTime;
            // Once remaining time would go negative, the handler unregisters and leaves the last
            // drawn values, which show zero remaining.
            if (_timeRemain >= 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressCount, StringUtil.StringBuild(Mathf.FloorToInt(_gatherSpeed * _spendGatherTime), "/", _m_GatherWeight));//采集速度 采集量
                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressTime, TimeUtil.ConvertSecondsToFormatStringHMS(_timeRemain));//"距离采集结束" 采集剩余时间
                wnd.sldGatherer.value = (float)_spendGatherTime / (float)_needGatherTime;
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            }
        }

        //子界面隐藏
        protected override void _onHideWnd()
        {
            // Hiding drops all four subscriptions, including selection and speed changes. A hidden
            // item ignores those messages until InitInfoShow registers them again.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, UpdateTeamArrangeselect);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, UpdateMarchSpeed);
        }

        //子界面销毁
        protected override void _onDiscard()
        {
            // Nulling the sprite after discard makes a later _onDiscard or _onReset skip it.
            if (_m_ImgResource != null)
            {
                _m_ImgResource.discard();
                _m_ImgResource = null;
            }
        }

        //重置子界面图片
        protected override void _onReset()
        {
            if (_m_ImgResource != null)
            {
                // Only the texture is released and the wrapper is kept, so StageChange can set a
                // new icon after a reset.
                _m_ImgResource.discardTexture();
            }
        }
    }
}
