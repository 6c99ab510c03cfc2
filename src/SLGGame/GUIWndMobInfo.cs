/*
 * Drives three world-map views: a monster info popup, a monster point label and a player city
 * point label. GUIWndMobInfo looks up the monster at a map coordinate and fills name, level,
 * description, power, icon and a reward grid. Its attack button opens the expedition window for
 * the coordinate it stored. GUIWndPlayerCityPointInfo shows owner level and name and three effects
 * (shield, fire, spied-on) that are spawned asynchronously. Each effect has a recorded wanted
 * state, a flag that is false while a spawn is in flight, and a queued action run when the spawn
 * arrives. StartInfo registers the city label's message handlers and ResetInfo removes them again.
 */
namespace SLGGame
{
    using System.Collections.Generic;
    using GarvaFen;
    using DG.Tweening;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    //==================================================================
    public partial class GUIWndMobInfo : SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>
    {
        /// <summary>
        /// Uses the ADDITION layer. itemIdList is created once here because RefreshMobInfo clears
        /// and refills it instead of allocating a new list.
        /// </summary>
        public GUIWndMobInfo()
            : base(GarvaFen.EALUIWndLayer.ADDITION) {
            itemIdList = new List<int>();
        }

        protected override string _monoAssetPath {
            get {
                return GUIMonoMobInfo.assetPath;
            }
        }

        protected override string _monoObjName {
            get {
                return GUIMonoMobInfo.objName;
            }
        }

        protected override ALResourceCore _resourceCore {
            get {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onShowWnd() {
        }

        protected override void _onHideWnd() {
        }

        /// <summary>
        /// Only the reward grid has state to reset. The icon is overwritten on the next refresh.
        /// </summary>
        protected override void _onReset() {
            if (_m_wRewardGrid != null) {
                _m_wRewardGrid.resetWnd();
            }
        }

        /// <summary>
        /// Discards the icon wrapper and reward grid and nulls them. Later null checks in _onReset,
        /// refreshWnd and RefreshMobInfo then skip them instead of touching discarded objects.
        /// </summary>
        protected override void _onDiscard() {
            if (this.imgMobIcon != null) {
                this.imgMobIcon.discard();
            }
            this.imgMobIcon = null;

            if (this._m_wRewardGrid != null) {
                _m_wRewardGrid.discard();
            }
            this._m_wRewardGrid = null;
        }

        /// <summary>
        /// Wrappers are built only when the mono exposes the matching child. Later code guards
        /// every use with a null check, so a layout without an icon or grid still works.
        /// </summary>
        protected override void _onWndInitDone() {
            if (this.wnd == null) {
                return;
            }

            if (this.wnd.imgIcon != null) {
                this.imgMobIcon = new WCGGuiWndSprite(this.wnd.imgIcon);
            }

            if (this.wnd.itemReceiveGrid != null) {
                this._m_wRewardGrid = new GUIWndItemReceiveGrid(wnd.itemReceiveGrid);
            }

            ALUGUICommon.combineBtnClick(this.wnd.btnClose, this.BtnCloseOnClick);
            ALUGUICommon.combineBtnClick(this.wnd.btnAttack, this.BtnAttackOnClick);
        }

        private void BtnCloseOnClick(GameObject _go) {
            this.hideWnd();
        }

        /// <summary>
        /// Opens the expedition window and then hands it the coordinate last stored by
        /// RefreshMobInfo.
        /// </summary>
        private void BtnAttackOnClick(GameObject _go) {
            GUIWndTeamExpedition.instance.showWnd(null);
            GUIWndTeamExpedition.instance.InitGroundMapInfo(ViewMarchingType.None, coordinate);
        }

        /// <summary>
        /// Pairs ids with counts by index. An id with no matching count gets a count of 1, and
        /// extra counts are ignored. For example, ids [A,B,C] with counts [5,2] gives
        /// (A,5),(B,2),(C,1). _firstDropNum is the 0 or 1 computed in RefreshMobInfo.
        /// </summary>
        private void refreshWnd(List<int> _itemIdList, List<int> _itemDropNum, int _firstDropNum) {
            List<ItemReward> _rewardItemList = new List<ItemReward>();
            int _tmpNum = 0;
            for (int i = 0; i < _itemIdList.Count; i++) {
                if (i < _itemDropNum.Count) {
                    _tmpNum = _itemDropNum[i];
                }
                else {
                    _tmpNum = 1;
                }
                _rewardItemList.Add(new ItemReward(_itemIdList[i], _tmpNum));
            }

            if (this._m_wRewardGrid != null) {
                // The grid is shown before its items are set.
                this._m_wRewardGrid.showWnd();
                this._m_wRewardGrid.SetItemList(_rewardItemList, true, true);
                this._m_wRewardGrid.SetItemFirstDrop(_firstDropNum);
            }
        }

        /// <summary>
        /// A simulated monster takes priority when it is being shown and sits exactly at this
        /// coordinate. Otherwise MonsterDic is used. The coordinate is stored before the lookup, so
        /// it changes even when the lookup fails. On failure the method logs and returns, leaving
        /// the previous labels and rewards on screen.
        /// </summary>
        public void RefreshMobInfo(Vector2 _coordinate) {
            coordinate = _coordinate;
            MonsterInfo _info = null;
            if (Singleton<WorldMapResource>.instance.showSimulateMonster()
                && Singleton<WorldMapResource>.instance.simulateMonsterVec == _coordinate) {
                _info = Singleton<WorldMapResource>.instance.simulateMonster;
            }
            else {
                if (Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(_coordinate)) {
                    _info = Singleton<WorldMapResource>.instance.MonsterDic[_coordinate];
                }
                else {
                    // Logs an error that includes the coordinate that had no monster data.
                    Debug.LogError(StringUtil.StringBuild("坐标", _coordinate, "怪物数据读不到！"));
                    return;
                }
            }

            // Name and description are translated from keys. Level goes through a formatted
            // "Level" entry, and recommended power is shown as is.
            ALUGUICommon.setLabelTxt(this.wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(_info.MonsterRef.NameKey));
            ALUGUICommon.setLabelTxt(this.wnd.txtLv, SLGLanguageSqlite.instance.getLanguage("Level", _info.MonsterRef.Level));
            ALUGUICommon.setLabelTxt(this.wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage(_info.MonsterRef.Des));
            ALUGUICommon.setLabelTxt(this.wnd.txtPower, _info.MonsterRef.RecommendPower);
            if (this.imgMobIcon != null) {
                // Only the first icon entry (index 0) is used for the sprite.
                this.imgMobIcon.setTexture(_info.MonsterRef.Icon(0).Value.MainId, _info.MonsterRef.Icon(0).Value.SubId);
            }

            // itemIdList and _firstDropNum are built in step, so index i of one matches index i of
            // the other.
            itemIdList.Clear();
            List<int> _firstDropNum = new List<int>();
            var _rewardRef = SLGGame.RefData.RewardTable.RewardsByKey(_info.MonsterRef.RewardId);
            int _firstDropIndex = 0;
            // A monster whose id is not yet in HitMonsterIdList gets its first-kill item placed at
            // the front, with its count at the front of the count list. For example, if it is not
            // yet hit and has reward items [X,Y] with counts [3,4], the ids become [F,X,Y], the
            // counts become [FirstDropNum,3,4], and the index is 1.
            if (!Singleton<CharacterMgr>.instance.HitMonsterIdList.Contains(_info.MonsterRef.Id)) {
                _firstDropIndex = 1;
                itemIdList.Add(_info.MonsterRef.FirstItemId);
                _firstDropNum.Add(_info.MonsterRef.FirstDropNum);
            }
            // Item ids and counts come from two separate arrays of the reward row. If their
            // lengths differ, the default count of 1 in refreshWnd fills the gap.
            for (int i = 0; i < _rewardRef.RewardItemLength; i++) {
                itemIdList.Add(_rewardRef.RewardItem(i).Value.ItemList);
            }
            for (int i = 0; i < _rewardRef.RewardNumLength; i++) {
                _firstDropNum.Add(_rewardRef.RewardNum(i).Value.RewardNum);
            }
            refreshWnd(itemIdList, _firstDropNum, _firstDropIndex);
        }
    }

    //==================================================================
    public class GUIWndMobPointInfo : _ATALBasicUISubWnd<GUIMonoMobPointInfo>
    {
        public GUIWndMobPointInfo(GUIMonoMobPointInfo _wnd) : base(_wnd) {
        }

        protected override void _onWndInitDone() {
            if (null == this.wnd) {
                return;
            }
        }

        protected override void _onShowWnd() {
        }

        protected override void _onHideWnd() {
        }

        protected override void _onReset() {
        }

        protected override void _onDiscard() {
        }

        /// <summary>
        /// The level is turned into text by string concatenation. _name is treated as a language
        /// key, not as display text.
        /// </summary>
        public void SetPointInfo(int _lv, string _name, Vector2 _pos) {
            this.wnd.lblLv.text = _lv + string.Empty;
            this.wnd.lblName.text = SLGLanguageSqlite.instance.getLanguage(_name);
        }
    }

    //==================================================================
    public partial class GUIWndPlayerCityPointInfo : _ATALBasicUISubWnd<GUIMonoPlayerCityPointInfo>
    {
        /// <summary>
        /// All three "end" flags start true, meaning no effect spawn is pending, so the first show
        /// request is allowed to start one.
        /// </summary>
        public GUIWndPlayerCityPointInfo(GUIMonoPlayerCityPointInfo _wnd) : base(_wnd) {
            isSpiedOnEnd = true;
            isFireEnd = true;
            isEnd = true;
        }

        protected override void _onWndInitDone() {
            if (null == this.wnd) {
                return;
            }
        }

        protected override void _onShowWnd() {
        }

        protected override void _onHideWnd() {
        }

        protected override void _onReset() {
        }

        protected override void _onDiscard() {
        }

        /// <summary>
        /// Reacts only when this label belongs to the local player (playerSid is nonzero and
        /// matches). It rebuilds "[code]name" from CharacterMgr and drops the bracket part when the
        /// player has no guild. The message payload is not read.
        /// </summary>
        private void UpdateGuild(object _obj) {
            if (playerSid != 0 && playerSid == Singleton<CharacterMgr>.instance.PlayerId) {
                string _text = string.Empty;
                if (Singleton<CharacterMgr>.instance.GuildId != 0)
                    _text = StringUtil.StringBuild("[", Singleton<CharacterMgr>.instance.GuildCode, "]");
                _text = StringUtil.StringBuild(_text, Singleton<CharacterMgr>.instance.PlayerName);
                ALUGUICommon.setLabelTxt(wnd.lblName, _text);
            }
        }

        /// <summary>
        /// Applies only when this city's guild is the local player's guild and the message reports
        /// a guild code name. Other name types are ignored.
        /// </summary>
        private void UpdateGuildInfo(object _obj) {
            if (guildId != 0 && guildId == Singleton<CharacterMgr>.instance.GuildId) {
                SlgMsgCreateName _n = (SlgMsgCreateName)_obj;
                if (_n.nameType == CreateNameType.GuildCode) {
                    ALUGUICommon.setLabelTxt(wnd.lblName, StringUtil.StringBuild("[", _n.name, "]", Singleton<CharacterMgr>.instance.PlayerName));
                }
            }
        }

        /// <summary>
        /// Undoes all six registrations made by StartInfo. It then hides every effect with _record
        /// true, so the wanted states also become false.
        /// </summary>
        public void ResetInfo() {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_SHIELDSTATECHG, RefreshOpenShield);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE, UpdateGuild);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_NAME, UpdateGuildInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_USER_BESPIED, UpdateUserSpiedOn);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CITY_FIRE, UpdateFire);
            // Hiding here also queues a discard for any spawn still in flight.
            RefreshOpenShield(false, true);
            RefreshFire(false, true);
            RefreshSpiedOn(false, true);
        }

        public void StartInfo() {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_SHIELDSTATECHG, RefreshOpenShield);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE, UpdateGuild);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_NAME, UpdateGuildInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_USER_BESPIED, UpdateUserSpiedOn);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CITY_FIRE, UpdateFire);
        }

        /// <summary>
        /// Stores uid, guild and position for the message handlers to filter on. Fire and spied-on
        /// states are read from UserDic at this position and count as false when the position has
        /// no entry. The shield state comes from the server info itself.
        /// </summary>
        public void SetPointInfo(GC2GS.GC2GS_WorldCityUserInfo _info, Vector2 _pos) {
            playerSid = _info.getUid();
            guildId = _info.getGuildId();
            playerCityPos = _pos;
            ALUGUICommon.setLabelTxt(wnd.lblLv, _info.getCastleLevel());
            string _text = string.Empty;
            if (_info.getGuildId() != 0) {
                _text = StringUtil.StringBuild("[", _info.getGuildCode(), "]");
            }
            _text = StringUtil.StringBuild(_text, _info.getName());
            ALUGUICommon.setLabelTxt(wnd.lblName, _text);
            RefreshOpenShield(_info.getOpenShield(), true);
            RefreshFire(Singleton<WorldMapResource>.instance.UserDic.ContainsKey(playerCityPos) && Singleton<WorldMapResource>.instance.UserDic[playerCityPos].getBeFire());

            RefreshSpiedOn(Singleton<WorldMapResource>.instance.UserDic.ContainsKey(playerCityPos) && Singleton<WorldMapResource>.instance.UserDic[playerCityPos].getBeSpied());
        }

        /// <summary>
        /// Zeroing playerSid and guildId makes UpdateGuild and UpdateGuildInfo skip this label. All
        /// effects are turned off and recorded as unwanted.
        /// </summary>
        public void SetPointInfo(int _lv, string _name, Vector2 _pos) {
            playerCityPos = _pos;
            playerSid = 0;
            guildId = 0;
            ALUGUICommon.setLabelTxt(wnd.lblLv, _lv);
            ALUGUICommon.setLabelTxt(wnd.lblName, _name);
            RefreshOpenShield(false, true);
            RefreshFire(false, true);
            RefreshSpiedOn(false, true);
        }

        /// <summary>
        /// The message form of the shield refresh. It casts the payload to SlgMsgShield and acts
        /// only for this city's exact position while the label is shown.
        /// </summary>
        private void RefreshOpenShield(object _objs) {
            SlgMsgShield _shield = (SlgMsgShield)_objs;
            int _x = _shield.posX;
            int _y = _shield.posY;
            if (_x == playerCityPos.x && _y == playerCityPos.y && isShow) {
                RefreshOpenShield(_shield.shieldType, true);
            }
        }

        /// <summary>
        /// Has no position filter, so any spied-on message makes a visible label re-read its own
        /// UserDic entry.
        /// </summary>
        private void UpdateSpiedOn(object _objs) {
            if (isShow) {
                RefreshSpiedOn(Singleton<WorldMapResource>.instance.UserDic.ContainsKey(playerCityPos) && Singleton<WorldMapResource>.instance.UserDic[playerCityPos].getBeSpied());
            }
        }
        /// <summary>
        /// Acts only when the message position equals this city's position and the label is shown.
        /// </summary>
        private void UpdateFire(object _objs) {
            SlgMsgVector2 _vec2 = (SlgMsgVector2)_objs;
            if (playerCityPos == _vec2.value && isShow) {
                RefreshFire(Singleton<WorldMapResource>.instance.UserDic.ContainsKey(playerCityPos) && Singleton<WorldMapResource>.instance.UserDic[playerCityPos].getBeFire());
            }
        }
        /// <summary>
        /// Same filter as UpdateFire, for the message that marks the user as spied on.
        /// </summary>
        private void UpdateUserSpiedOn(object _obj) {
            SlgMsgVector2 _msgVec = (SlgMsgVector2)_obj;
            if (playerCityPos == _msgVec.value && isShow) {
                RefreshSpiedOn(Singleton<WorldMapResource>.instance.UserDic.ContainsKey(playerCityPos) && Singleton<WorldMapResource>.instance.UserDic[playerCityPos].getBeSpied());
            }
        }
        /// <summary>
        /// _record false lets RefreshShield hide the effect without forgetting that it is wanted.
        /// To hide, a live effect is discarded at once. If a spawn is still pending (isSpiedOnEnd
        /// false), a discard is queued to run when it arrives. To show, a spawn starts only when
        /// there is no live effect and none pending; a live effect is just re-placed.
        /// </summary>
        private void RefreshSpiedOn(bool _isShow, bool _record = true) {
            if (_record) {
                showSpiedOnSfx = _isShow;
            }
            // Clearing the queued action first means a show that follows a pending hide cancels
            // that hide. For example: hide during a spawn queues a discard, a later show clears
            // it, no second spawn starts because one is pending, and the arriving effect stays.
            sfxSpiedOnAction = null;
            if (!_isShow) {
                if (sfxSpiedOnObj != null && sfxSpiedOnObj.sfxMono != null) {
                    sfxSpiedOnObj.forceDiscard();
                    sfxSpiedOnObj = null;
                }
                else if (!isSpiedOnEnd) {
                    sfxSpiedOnAction = () =>
                    {
                        if (sfxSpiedOnObj != null) {
                            sfxSpiedOnObj.forceDiscard();
                            sfxSpiedOnObj = null;
                        }
                    };
                }
            }
            else {
                if (sfxSpiedOnObj == null || sfxSpiedOnObj.sfxMono == null) {
                    // The guard stops a second spawn while one is in flight. The callback sets the
                    // flag back to true.
                    if (isSpiedOnEnd) {
                        isSpiedOnEnd = false;
                        Singleton<ManekiMgr>.instance.PlaySfx(wnd.gameObject.transform.position, DmConstant.SpiedEyeMainId, DmConstant.SpiedEyeSubId, (_obj) =>
                        {
                            sfxSpiedOnObj = _obj;
                            isSpiedOnEnd = true;
                            sfxSpiedOnObj.setPosition(wnd.gameObject.transform.position);
                            // Moves the effect up and to the left of the label after it is placed
                            // at the label position.
                            sfxSpiedOnObj.sfxMono.transform.localPosition += new Vector3(-0.2f, 0.2f, 0);
                            if (sfxSpiedOnAction != null) {
                                // Runs any hide that was queued while the spawn was pending, right
                                // after the effect is stored.
                                sfxSpiedOnAction();
                            }
                        });
                    }
                }
                else {
                    // A live effect gets the same placement as the spawn callback gives it.
                    sfxSpiedOnObj.setPosition(wnd.gameObject.transform.position);
                    sfxSpiedOnObj.sfxMono.transform.localPosition += new Vector3(-0.2f, 0.2f, 0);
                }
            }
        }
        /// <summary>
        /// Same spawn, queue and hide rules as RefreshSpiedOn, using the fire fields and an upward
        /// offset of 3.38 on the y axis.
        /// </summary>
        private void RefreshFire(bool _isShow, bool _record = true) {
            if (_record) {
                showFireSfx = _isShow;
            }
            sfxFireAction = null;
            if (!_isShow) {
                if (sfxFireObj != null && sfxFireObj.sfxMono != null) {
                    sfxFireObj.forceDiscard();
                    sfxFireObj = null;
                }
                else if (!isFireEnd) {
                    sfxFireAction = () =>
                    {
                        if (sfxFireObj != null) {
                            sfxFireObj.forceDiscard();
                            sfxFireObj = null;
                        }
                    };
                }
            }
            else {
                if (sfxFireObj == null || sfxFireObj.sfxMono == null) {
                    if (isFireEnd) {
                        isFireEnd = false;
                        Singleton<ManekiMgr>.instance.PlaySfx(wnd.gameObject.transform.position, DmConstant.CityFireMainId, DmConstant.CityFireSubId, (_obj) =>
                        {
                            sfxFireObj = _obj;
                            isFireEnd = true;
                            sfxFireObj.setPosition(wnd.gameObject.transform.position);
                            sfxFireObj.sfxMono.transform.localPosition += new Vector3(0, 3.38f, 0);
                            if (sfxFireAction != null) {
                                sfxFireAction();
                            }
                        });
                    }
                }
                else {
                    sfxFireObj.setPosition(wnd.gameObject.transform.position);
                    sfxFireObj.sfxMono.transform.localPosition += new Vector3(0, 3.38f, 0);
                }
            }
        }

        /// <summary>
        /// Same rules again for the shield effect. Its effect ids come from GeneralTable, and no
        /// offset is applied after placement.
        /// </summary>
        private void RefreshOpenShield(bool _isShow, bool _record = true) {
            if (_record) {
                showSfx = _isShow;
            }
            sfxAction = null;
            if (!_isShow) {
                if (sfxObj != null && sfxObj.sfxMono != null) {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }
                else if (!isEnd) {
                    sfxAction = () =>
                    {
                        if (sfxObj != null) {
                            sfxObj.forceDiscard();
                            sfxObj = null;
                        }
                    };
                }
            }
            else {
                if (sfxObj == null || sfxObj.sfxMono == null) {
                    if (isEnd) {
                        isEnd = false;
                        Singleton<ManekiMgr>.instance.PlaySfx(wnd.gameObject.transform.position, SLGGame.RefData.GeneralTable.Instance.PlayerCityShieldSfx.Value.MainId, SLGGame.RefData.GeneralTable.Instance.PlayerCityShieldSfx.Value.SubId, (_obj) =>
                        {
                            sfxObj = _obj;
                            isEnd = true;
                            sfxObj.setPosition(wnd.gameObject.transform.position);
                            if (sfxAction != null) {
                                sfxAction();
                            }
                        });
                    }
                }
                else {
                    sfxObj.setPosition(wnd.gameObject.transform.position);
                }
            }
        }

        /// <summary>
        /// Acts as a master switch that does not change the recorded wanted states. When hiding,
        /// all three effects hide. When showing, each effect shows only if it is recorded as
        /// wanted. For example, with _isShow true, showSfx false and showFireSfx true, the shield
        /// stays hidden and the fire shows.
        /// </summary>
        public void RefreshShield(bool _isShow) {
            bool _isShow1 = _isShow;
            if (_isShow1 && !showSfx) {
                _isShow1 = showSfx;
            }
            RefreshOpenShield(_isShow1, false);
            _isShow1 = _isShow;
            if (_isShow1 && !showFireSfx) {
                _isShow1 = showFireSfx;
            }
            RefreshFire(_isShow1, false);
            _isShow1 = _isShow;
            if (_isShow1 && !showSpiedOnSfx) {
                _isShow1 = showSpiedOnSfx;
            }
            RefreshSpiedOn(_isShow1, false);
        }

        /// <summary>
        /// Scales only effects that exist at the time of the call. An effect spawned later is not
        /// scaled here.
        /// </summary>
        public void RefreshScale(float _scale) {
            if (sfxObj != null) {
                sfxObj.setScale(_scale);
            }

            if (sfxSpiedOnObj != null) {
                sfxSpiedOnObj.setScale(_scale);
            }

            if (sfxFireObj != null) {
                sfxFireObj.setScale(_scale);
            }
        }
    }
}
