/*
 * Runs the world mini map window: its lifecycle hooks build the area sprites and reward slots once
 * the window exists, switch the world map into mini map mode while it is shown, and restore normal
 * ground input when it is hidden. Zoom and drag callers go through RefreshScale, RefreshScaleFixed
 * and RefreshMapDeltaPos, which clamp the scale and keep the map image inside bounds from
 * GetDragRange. Picking a coordinate stores it for the go-to button and moves the point flag.
 * RefreshMapBelong fills the city panel from cached city data, or asks the server and handles the
 * reply once. A once-per-second message drives the city state countdown.
 */
using System.Collections.Generic;
using GarvaFen;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Object = UnityEngine.Object;

namespace SLGGame
{
    /// <summary>
    /// 迷你地图界面
    /// </summary>
    public partial class GUIWndMiniMap :
        SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>
    {
        protected override string _monoAssetPath => GUIMonoMiniMap.assetPath;

        protected override string _monoObjName => GUIMonoMiniMap.objName;

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// lastAlpha starts at -1 because RefreshMiniMap only ever picks 1, 0.5 or 0, so the first
        /// refresh can never match it and always tints the sprites.
        /// </summary>
        public GUIWndMiniMap() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            rewardList = new List<GUIWndBackpackItem>();
            lastAlpha = -1;
        }

        /// <summary> GUI_SUBWND_INIT_DONE时被调用 </summary>
        protected override void _onWndInitDone()
        {
            // Resetting lastAlpha here makes the next RefreshMiniMap recolour every area sprite
            // instead of returning early.
            lastAlpha = -1;

            if (null == wnd)
            {
                return;
            }

            if (null != wnd.detailInfo)
            {
                if (null != wnd.detailInfo.imgGuild)
                    _m_wGuild = new WCGGuiWndSprite(wnd.detailInfo.imgGuild);
                if (null != wnd.detailInfo.imgSkill)
                    _m_wSkill = new WCGGuiWndSprite(wnd.detailInfo.imgSkill);
            }

            // Looks up Area_1 to Area_50 under RawImage/Go_Area. RefreshMiniMap treats list
            // position i as world city key i + 1.
            spriteList = new List<SpriteRenderer>();
            string objPath = "RawImage/Go_Area/Area_";
            for (int index = 0; index < 50; index++)
            {
                SpriteRenderer obj = wnd.transform.Find(StringUtil.StringBuild(objPath, (index + 1))).GetComponent<SpriteRenderer>();
                if (null != obj)
                    spriteList.Add(obj);
            }

            // Builds one backpack item wrapper per slot in wnd.itemList. RefreshMapBelong fills
            // these slots with the city's hero rewards and hides the unused ones.
            rewardList = new List<GUIWndBackpackItem>();
            for (int index = 0; index < wnd.itemList.Count; index++)
            {
                rewardList.Add(new GUIWndBackpackItem(wnd.itemList[index]));
            }

            // 按钮点击事件注册
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnGoto, _onClickGoTo);
            ALUGUICommon.combineBtnClick(wnd.btnInput, _onClickInput);
        }

        /// <summary> 显示时被调用 </summary>
        protected override void _onShowWnd()
        {
            // Init runs only on the first show. It must come before RefreshScaleFixed, because
            // GetDragRange reads the corner points that Init loads.
            if (!isInit)
            {
                isInit = true;
                Init();
            }
            RefreshScaleFixed(DmConstant.MiniMapMaxScale); //框出界面时按最大倍率设置
            GUIWndMain.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            // Ground input stays off while the mini map is open. _onHideWnd turns it back on and
            // undoes the two mode calls below.
            Singleton<WCGInputListener>.instance.onGround = false;
            Singleton<WorldMapMgr>.instance.RefreshMiniMap(true);
            MiniWorldMapMgr.instance.OnEnter();

            // The home flag goes to the player's position converted to map UI space. The point
            // flag stays hidden until RefreshSelectPointInfo shows it for a selected coordinate.
            Vector2 homeUIPos = MiniWorldMapMgr.instance.GetRealUIPos(CharacterMgr.instance.Pos);
            ALUGUICommon.setUIPos(wnd.goHomeFlag, homeUIPos);
            ALUGUICommon.setGameObjDisable(wnd.goPointFlag);
            // RefreshScaleFixed above has already tinted the areas at this scale, so this call
            // returns early unless the alpha tier has changed.
            RefreshMiniMap();
        }

        /// <summary> 隐藏时被调用 </summary>
        protected override void _onHideWnd()
        {
            Singleton<WCGInputListener>.instance.onGround = true;
            MiniWorldMapMgr.instance.OnQuit();
            Singleton<WorldMapMgr>.instance.RefreshMiniMap(false);
        }

        /// <summary> 当界面被回归内存池时，强制释放所有引用 </summary>
        protected override void _onReset()
        {
            // Reset drops only the sprite textures and keeps the wrappers for reuse. The reward
            // list is emptied and rebuilt by the next _onWndInitDone.
            if (_m_wGuild != null)
                _m_wGuild.discardTexture();
            if (_m_wSkill != null)
                _m_wSkill.discardTexture();
            if (null != rewardList)
                rewardList.Clear();
        }

        /// <summary> 界面被彻底关闭前释放资源 </summary>
        protected override void _onDiscard()
        {
            // A full discard releases both sprite wrappers and every reward item, then tells
            // MiniWorldMapMgr to release its own state.
            if (_m_wGuild != null)
            {
                _m_wGuild.discard();
                _m_wGuild = null;
            }
            if (_m_wSkill != null)
            {
                _m_wSkill.discard();
                _m_wSkill = null;
            }
            if (null != rewardList)
            {
                for (int index = 0; index < rewardList.Count; index++)
                {
                    rewardList[index].discard();
                }
                rewardList.Clear();
                rewardList = null;
            }
            MiniWorldMapMgr.instance.OnDiscard();
        }

        //关闭按钮
        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }

        //跳转到目标点
        private void _onClickGoTo(GameObject _go)
        {
            // afterMiniMap stays true from the start of the jump until one frame after the
            // afterMoveCamera callback runs. The callback installs a new WorldMapInputListener,
            // and the window hides on that next frame.
            Singleton<WorldMapCameraControl>.instance.afterMiniMap = true;
            Singleton<WorldMapMgr>.instance.GoToCoordinate(selectCoordinate, true, true, false, 1);
            Singleton<WorldMapMgr>.instance.afterMoveCamera = () =>
            {
                //跳转后的回调
                Singleton<WCGInputListener>.instance.currentInput = null; //确保跳转之后退出占领选择模式
                Singleton<WCGInputListener>.instance.currentInput = new WorldMapInputListener();
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                {
                    Singleton<WorldMapCameraControl>.instance.afterMiniMap = false;
                    hideWnd();
                }));
            };
        }

        //输入坐标
        void _onClickInput(GameObject _go)
        {
            // The coordinate input window opens prefilled with the X and Y text currently shown in
            // this window.
            if (null == wnd || null == wnd.lblPosX || null == wnd.lblPosY)
            {
                return;
            }

            GUIWndInputCoordinates.instance.showWnd(null);
            GUIWndInputCoordinates.instance.SetCoordinate(wnd.lblPosX.text, wnd.lblPosY.text);
        }

        private void Init()
        {
            // mapUIPos records where the map image starts, and rangeLimitVec holds the four corner
            // points that GetDragRange indexes as 0 to 3. With offset 0 the limits cover the whole
            // map; for example, a width of 1000 gives an X range of 0 to 999.
            mapUIPos = wnd.miniMapImg.transform.localPosition;
            rangeLimitVec = MiniWorldMapMgr.instance.GetFourPoint();
            int offset = 0;
            Limit_X.x = offset;
            Limit_X.y = DmConstant.MapWidth - 1 - offset;
            Limit_Y.x = offset;
            Limit_Y.y = DmConstant.MapHeight - 1 - offset;
        }

        private void RefreshSelectPointInfo(Vector2 _coordinate)
        {
            ALUGUICommon.setGameObjEnable(wnd.goPointFlag, true);

            // The flag is enabled and then placed at the UI position that MiniWorldMapMgr computes
            // for the map coordinate.
            Vector2 selPointUIPos = MiniWorldMapMgr.instance.GetRealUIPos(_coordinate);
            ALUGUICommon.setUIPos(wnd.goPointFlag, selPointUIPos);
        }

        /// <summary>
        /// Writes the line through _one and _two as a*x + b*y + c = 0 and solves it for y. Example:
        /// (0,0) and (2,4) give a=4, b=-2, c=0, so x=1 returns 2. A vertical line (b == 0) returns
        /// 0.
        /// </summary>
        private float GetYPoint(float x, Vector2 _one, Vector2 _two)
        {
            float a = _two.y - _one.y;
            float b = _one.x - _two.x;
            float c = _two.x * _one.y - _one.x * _two.y;
            if (b == 0)
            {
                return 0;
            }
            return (-a * x - c) / b;
        }

        //计算出可拖拽范围
        private Vector2 GetDragRange(Vector2 _coordinate)
        {
            // The factor is 2 * scale - 1, so at scale 1 the corner limits are used unchanged and
            // at scale 2 they are tripled. X is clamped between corners 0 and 2, and Y between
            // corners 1 and 3.
            float scaleDelta = MiniWorldMapMgr.instance.miniMapScale + MiniWorldMapMgr.instance.miniMapScale - 1;
            float x = Mathf.Clamp(_coordinate.x, rangeLimitVec[0].x * scaleDelta, rangeLimitVec[2].x * scaleDelta);
            float y = Mathf.Clamp(_coordinate.y, rangeLimitVec[1].y * scaleDelta, rangeLimitVec[3].y * scaleDelta);
            return new Vector2(x, y);
        }

        private void RecCityInfo(object _params)
        {
            // A guildId of 0 shows the neutral label. The handler unregisters itself after setting
            // owner and level, so each request registered by RefreshMapBelong is handled once.
            SlgMsgCityInfo info = (SlgMsgCityInfo)_params;
            if (0 == info.guildId)
            {
                ALUGUICommon.setLabelTxt(wnd.lblCityOwner, SLGLanguageSqlite.instance.GetLanguage("Neutral"));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.lblCityOwner, TransitionUtil.GetNameWithGuildCode(info.guildCode, info.guildName));
            }
            ALUGUICommon.setLabelTxt(wnd.lblCityLv, SLGLanguageSqlite.instance.getLanguage("Level", info.cityLv));

            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_WORLDCITY_INFO, RecCityInfo);
        }

        private void RefreshOpenTime(object _objs)
        {
            // Each TimerInSecond message removes one second. Once the time goes below zero, the
            // state text is cleared and the timer is unregistered. States other than Close and
            // Safe leave the text untouched.
            worldCityStateTime -= 1;

            if (worldCityStateTime < 0.0f)
            {
                ALUGUICommon.setLabelTxt(wnd.detailInfo.txtState, string.Empty);
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshOpenTime);
                return;
            }

            if (WorldCityState.Close == state)
            {
                ALUGUICommon.setLabelTxt(wnd.detailInfo.txtState, SLGLanguageSqlite.instance.getLanguage("WorldCityOpenCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
            }
            else if (WorldCityState.Safe == state)
            {
                ALUGUICommon.setLabelTxt(wnd.detailInfo.txtState, SLGLanguageSqlite.instance.getLanguage("WorldCitySafeCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
            }
        }

        private void RefreshMiniMap()
        {
            // Below MiniMapLongScale the areas are fully tinted, below MiniMapMiddleScale they are
            // half transparent, and otherwise invisible. Colours are only recomputed when this
            // tier changes.
            float miniMapScale = MiniWorldMapMgr.instance.miniMapScale;
            float alpha = 1;
            if (miniMapScale < DmConstant.MiniMapLongScale)
            {
                alpha = 1;
            }
            else if (miniMapScale < DmConstant.MiniMapMiddleScale)
            {
                alpha = 0.5f;
            }
            else
            {
                alpha = 0f;
            }

            if (lastAlpha == alpha)
            {
                return;
            }
            lastAlpha = alpha;

            // A guild's rank is its position in the key order of guildPowerDic. The player's own
            // guild always gets the self colour. Ranks 0 to 3 get their own entry in
            // DmMapPieceColorList, and every later rank shares entry 4, so rank 6 uses entry 4.
            // Unowned cities, and owners not in the dictionary, stay white. Cities missing from
            // WorldCityDic keep their current colour.
            List<long> orderKeys = new List<long>(Singleton<WorldMapCityMgr>.instance.guildPowerDic.Keys);

            if(null != spriteList)
            {
                for (int index = 0; index < spriteList.Count; index++)
                {
                    int key = index + 1;
                    if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(key))
                    {
                        long guildid = Singleton<WorldMapCityMgr>.instance.WorldCityDic[key].ownGuildId;
                        Color color = Color.white;
                        if (guildid != 0 && orderKeys.Contains(guildid))
                        {
                            int order = orderKeys.IndexOf(guildid);
                            if (guildid == CharacterMgr.instance.GuildId)
                            {
                                color = DmConstant.DmMapPieceSelfColor;
                            }
                            else if (order < 4)
                            {
                                color = DmConstant.DmMapPieceColorList[order];
                            }
                            else
                            {
                                color = DmConstant.DmMapPieceColorList[4];
                            }
                        }
                        color.a = alpha;
                        spriteList[index].color = color;
                    }
                }
            }
        }

        //以自己的倒数作为计算
        public void RefreshScaleFixed(float _scale)
        {
            if (null != wnd)
            {
                // The scale is clamped to the min and max limits and stored first, because
                // RefreshMapDeltaPos with a zero delta re-clamps the current position against
                // bounds that depend on the new scale. The flags take the reciprocal, so scale 2
                // sets them to 0.5. Listeners are then notified through UPDATE_MINIMAP_SCALE.
                _scale = Mathf.Clamp(_scale, DmConstant.MiniMapMinScale, DmConstant.MiniMapMaxScale);
                MiniWorldMapMgr.instance.SetScale(_scale);

                RefreshMapDeltaPos(Vector3.zero);

                ALUGUICommon.setUIObjScale(wnd.miniMapImg, _scale);
                ALUGUICommon.setUIObjScale(wnd.goHomeFlag, 1 / _scale);
                ALUGUICommon.setUIObjScale(wnd.goPointFlag, 1 / _scale);

                RefreshMiniMap();

                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MINIMAP_SCALE, null);
            }
        }

        //与上一次的倍率进行计算
        public void RefreshScale(float _value)
        {
            if (null != wnd)
            {
                // Only the x component is read, so the map is assumed to be scaled uniformly.
                // Example: a current scale of 1.5 times 1.2 gives 1.8, which is then clamped by
                // RefreshScaleFixed.
                Vector3 mapCurScale = wnd.miniMapImg.transform.localScale;

                RefreshScaleFixed(mapCurScale.x * _value);
            }
        }

        public void RefreshMapDeltaPos(Vector3 _deltaPos)
        {
            // The delta is added to the current local position, the z component is dropped by the
            // Vector2 conversion, and the result is clamped. mapUIPos mirrors the final clamped
            // position.
            Vector2 offsetPos = wnd.miniMapImg.transform.localPosition + _deltaPos;
            wnd.miniMapImg.transform.localPosition = GetDragRange(offsetPos);
            mapUIPos = wnd.miniMapImg.transform.localPosition;
        }

        public void RefreshMapPos(Vector3 _pos)
        {
            // Absolute version of the drag: the target position goes through the same clamp, and
            // mapUIPos follows it.
            wnd.miniMapImg.transform.localPosition = GetDragRange(_pos);
            mapUIPos = wnd.miniMapImg.transform.localPosition;
        }

        public void RefreshMapCoordinate(Vector2 _coordinate)
        {
            // The labels show the raw float values. selectCoordinate is the target that
            // _onClickGoTo jumps to.
            wnd.lblPosX.text = _coordinate.x.ToString();
            wnd.lblPosY.text = _coordinate.y.ToString();
            selectCoordinate = _coordinate;
            RefreshSelectPointInfo(_coordinate);
        }

        //_isCityID = false则传入的是GrandMapAscription表id，并反查出归属城市；=true则直接为归属城市id
        public void RefreshMapBelong(int _id, bool _isCityID = false)
        {
            // For an ascription table id, the row's CountyId is used as the city id. All later
            // lookups use cityId.
            if (!_isCityID)
            {
                RefData.GrandMapAscription dmGrandMapAscriptionRefData = RefData.GrandMapAscriptionTable.GrandMapAscriptionsByKey(_id);
                cityId = dmGrandMapAscriptionRefData.CountyId;
            }
            else
                cityId = _id;
            RefData.GrandMapCity dmGrandMapCityRefData = RefData.GrandMapCityTable.GrandMapCitysByKey(cityId);

            // A cached city fills owner and level immediately. Otherwise the server is asked, and
            // RecCityInfo fills them later. The city name below is set in both cases.
            if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(cityId))
            {
                var info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[cityId];
                if (0 == info.ownGuildId)
                {
                    ALUGUICommon.setLabelTxt(wnd.lblCityOwner, SLGLanguageSqlite.instance.GetLanguage("Neutral"));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.lblCityOwner, TransitionUtil.GetNameWithGuildCode(info.guildCode, info.guildName));
                }
                ALUGUICommon.setLabelTxt(wnd.lblCityLv, SLGLanguageSqlite.instance.getLanguage("Level", info.level));

                //只有是.碉堡.城池.关隘.才显示该详细信息
                ALUGUICommon.setGameObjEnable(wnd.detailInfo.goDetail, _isCityID);
                // The detail panel is filled only when a city id was passed directly.
                if (_isCityID && null != wnd.detailInfo)
                {
                    ALUGUICommon.setLabelTxt(wnd.detailInfo.txtLevel, SLGLanguageSqlite.instance.getLanguage("Level", info.level));
                    ALUGUICommon.setLabelTxt(wnd.detailInfo.txtName, SLGLanguageSqlite.instance.getLanguage(dmGrandMapCityRefData.Name));
                    // The state is stored so that RefreshOpenTime picks the same countdown text on
                    // later ticks.
                    state = info.state;

                    ALUGUICommon.setGameObjEnable(wnd.detailInfo.goGuild, 0 != info.ownGuildId);
                    if (0 != info.ownGuildId)
                    {
                        if (null != _m_wGuild)
                            TransitionUtil.SetGuildFlagIcon(info.flagInfo, _m_wGuild);
                        ALUGUICommon.setLabelTxt(wnd.detailInfo.txtGulidCode, TransitionUtil.GetNameWithGuildCode(info.guildCode, info.guildName));
                    }

                    // The science skill id comes from the science type id and the city level. The
                    // description is the localized intro, then "+", then the value formatted by
                    // its plus type. The icon is the first ScienceIcon entry.
                    RefData.CityScienceTypeDoc cityScienceTypeRefData = RefData.CityScienceTypeDocTable.CityScienceTypeDocsByKey(info.refData.CityScience);
                    RefData.CityScienceDoc cityScienceRefData = RefData.CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(cityScienceTypeRefData.Id, info.level));
                    string descStr = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(cityScienceTypeRefData.ScienceIntroduce), "+", TransitionUtil.GetScienceDescValue(cityScienceRefData.ScienceValue, cityScienceRefData.SciencePlusType));
                    ALUGUICommon.setLabelTxt(wnd.detailInfo.txtSkill, descStr);
                    if (null != _m_wSkill)
                        _m_wSkill.setTexture(cityScienceTypeRefData.ScienceIcon(0).Value.MainId, cityScienceTypeRefData.ScienceIcon(0).Value.SubId);

                    // This remaining time is counted down by RefreshOpenTime once the timer is
                    // registered below.
                    worldCityStateTime = info.GetRemainTime();

                    // Villages show the sub tip and other city types show the main tip. The sub
                    // tip text is only set when belongCityDic maps the village's sid to an owning
                    // city.
                    ALUGUICommon.setGameObjEnable(wnd.detailInfo.goMainTip, !RefData.EnumCityType.village.Equals(dmGrandMapCityRefData.CityType));
                    ALUGUICommon.setGameObjEnable(wnd.detailInfo.goSubTip, RefData.EnumCityType.village.Equals(dmGrandMapCityRefData.CityType));
                    ALUGUICommon.setLabelTxt(wnd.detailInfo.txtMainTip, SLGLanguageSqlite.instance.GetLanguage("$Win_Minimap_01"));
                    if (RefData.EnumCityType.village.Equals(dmGrandMapCityRefData.CityType) && null != Singleton<WorldMapCityMgr>.instance.belongCityDic &&
                        Singleton<WorldMapCityMgr>.instance.belongCityDic.ContainsKey(info.sid))
                    {
                        RefData.GrandMapCity dmCityRefData = RefData.GrandMapCityTable.GrandMapCitysByKey(Singleton<WorldMapCityMgr>.instance.belongCityDic[info.sid]);
                        string belongCityStr = SLGLanguageSqlite.instance.GetLanguage(dmCityRefData.Name);
                        ALUGUICommon.setLabelTxt(wnd.detailInfo.txtSubTip, SLGLanguageSqlite.instance.getLanguage("$Win_Minimap_02", belongCityStr));
                    }

                    // The state row is visible only while time remains and the city is Close or
                    // Safe. The per-second timer is registered only while time remains.
                    ALUGUICommon.setGameObjEnable(wnd.detailInfo.goState, (0 < worldCityStateTime) && ((WorldCityState.Close == info.state) || (WorldCityState.Safe == info.state)));
                    if (worldCityStateTime > 0.0f)
                    {
                        if (WorldCityState.Close == info.state)
                        {
                            ALUGUICommon.setLabelTxt(wnd.detailInfo.txtState, SLGLanguageSqlite.instance.getLanguage("WorldCityOpenCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
                        }
                        else if (WorldCityState.Safe == info.state)
                        {
                            ALUGUICommon.setLabelTxt(wnd.detailInfo.txtState, SLGLanguageSqlite.instance.getLanguage("WorldCitySafeCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
                        }
                        SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshOpenTime);
                    }

                    //取英雄卡池
                    List<int> heros = new List<int>();
                    // Collects the item ids of every hero, hero card or hero card shard item
                    // across all visit rewards. Duplicates are kept in the order found.
                    for (int index = 0; index < info.refData.VisitRewardsLength; index++)
                    {
                        RefData.Reward reward = RefData.RewardTable.RewardsByKey(info.refData.VisitRewards(index));
                        for (int rewardIndex = 0; rewardIndex < reward.RewardItemLength; rewardIndex++)
                        {
                            RefData.StructRewardItem? rewardItem = reward.RewardItem(rewardIndex);
                            RefData.StructRewardItem item = rewardItem.Value;
                            RefData.Item itemData = RefData.ItemTable.ItemsByKey(item.ItemList);
                            if (itemData.ItemType == RefData.EnumItemType.HeroCardShard || itemData.ItemType == RefData.EnumItemType.HeroCard ||
                                itemData.ItemType == RefData.EnumItemType.Hero)
                            {
                                heros.Add(itemData.Id);
                            }
                        }
                    }
                    // The first heros.Count slots show heroes with an amount of 0 and the
                    // remaining slots are hidden. Heroes beyond the slot count are not shown.
                    for (int itemIndex = 0; itemIndex < rewardList.Count; itemIndex++)
                    {
                        if (itemIndex < heros.Count)
                        {
                            rewardList[itemIndex].SetItemData(new ItemReward(heros[itemIndex], 0), false, false, true);
                            rewardList[itemIndex].showWnd();
                        }
                        else
                        {
                            rewardList[itemIndex].hideWnd();
                        }
                    }
                }
            }
            else
            {
                // Asks the server for this city. RecCityInfo will fill owner and level and then
                // unregister itself.
                Singleton<WorldMapResource>.instance.ReqWorldCityInfo(cityId);
                SlgMsgSend.RegisterMsg(SlgMsgType.GET_WORLDCITY_INFO, RecCityInfo);
            }

            ALUGUICommon.setLabelTxt(wnd.lblCityName, SLGLanguageSqlite.instance.getLanguage(dmGrandMapCityRefData.Name));
        }

        //刷新带攻占状态城市的UI到小地图上
        public void RefreshMiniCity(GameObject _childObj)
        {
            // SetParent with one argument keeps the marker's world position while moving it under
            // goCity in the hierarchy.
            _childObj.transform.SetParent(wnd.goCity.transform);
        }
    }
}
