/*
 * Shows another player's profile card and its actions: mail, guild info, block, visit city and
 * guild invite. OpenWindow records the target uid and return action, listens for
 * GET_OTHERPLAYER_INFO and sends the profile request. OnRecvGetOtherBaseInfo drops replies for
 * other uids, shows the window, fills it through InitInfo and stops listening. A second InitInfo
 * overload fills the card from chat data and is the only path that enables blocking. The uid,
 * guild id, level, block state and profile stored by InitInfo are later read by the click
 * handlers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIWndPlayerInfoView : SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>
    {
        public GUIWndPlayerInfoView () : base (GarvaFen.EALUIWndLayer.ADDITION)
        {
        }
		protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoPlayerInfoView.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoPlayerInfoView.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

		protected override void _onWndInitDone()
        {
            if (null != wnd.imgIcon)
            {
                // The icon wrapper exists only when the prefab has an icon image, which is why
                // every later use of _m_wSprite is null-checked.
                _m_wSprite = new WCGGuiWndSprite(wnd.imgIcon);
            }
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, BtnCloseOnClick);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnMail, BtnMailOnClick);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewBaseInfo, BtnViewBaseInfoOnClick);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnBlock, BtnBlockOnClick);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.visitBtn, OnClickVisitBtn);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnGuildInvite, BtnGuildInviteOnClick);
        }


        protected override void _onShowWnd()
        {
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// Reset only frees the loaded texture and keeps the wrapper for reuse; _onDiscard below
        /// disposes of the wrapper and clears the field.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wSprite != null)
            {
                _m_wSprite.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wSprite != null)
            {
                _m_wSprite.discard();
            }
            _m_wSprite = null;
        }

        private void OnRecvGetOtherBaseInfo(object _obj)
		{
			PlayerBaseInfo _info = (PlayerBaseInfo)_obj;
            // The uid check stops a late reply for an earlier target from overwriting the card
            // after OpenWindow has been called again for another player.
            if (_m_vPlayerUid != _info.uid)
            {
                return;
            }
            // When the window is already visible, showWnd is skipped and _onShowWnd is rerun
            // directly, so RefreshWnd still resets the buttons before the new data is written.
            if (IsShow)
            {
                _onShowWnd();
            }
            else
            {
                this.showWnd();
            }

            InitInfo(_info);
            // The handler is removed only after a matching reply, so each OpenWindow call fills
            // the card once; replies for other uids leave it registered.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
        }

        private void RefreshWnd()
        {
            // The block button is hidden on every show, and only the chat overload of InitInfo
            // turns it back on, so that overload must run after the window is shown.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnBlock, false);
        }
        public void InitInfo(PlayerBaseInfo _info)
        {
            playerInfo = _info;
            // A guildId of 0 means no guild, and the label then shows the localized NoGuild text
            // instead of the coded guild name.
            string _strGuildName = _info.guildId != 0 ? TransitionUtil.GetNameWithGuildCode(_info.guildCode, _info.guildName) : SLGLanguageSqlite.instance.GetLanguage("NoGuild");
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGuild, _strGuildName);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.level);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPlayerName, TransitionUtil.GetNameWithGuildCode(_info.guildCode, _info.name));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPower, _info.power);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("VIP ", _info.vipLevel));
            RefData.MilitaryRankDoc _miliaryRank = RefData.MilitaryRankDocTable.MilitaryRankDocsByKey(_info.militaryRank);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtMilitaryRank, SLGLanguageSqlite.instance.GetLanguage(_miliaryRank.RankName));
            // The visit handler passes on playerInfo, which only this overload sets, so only this
            // path enables the visit button.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.visitBtn, true);


            // These values are cached for the handlers: the uid for mail, block, visit and invite,
            // the guild id for the guild info button, and the level for the invite level check.
            _m_vPlayerUid = _info.uid;
            _m_vGuildId = _info.guildId;
            this.level = _info.level;
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnViewBaseInfo, _info.guildId != 0);
            // Invite is offered only to a guildless target, and only when IsPresidentAndVice holds
            // or the local member's guild job is Guardian.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnGuildInvite, _info.guildId == 0 && (Singleton<GuildMgr>.instance.IsPresidentAndVice() || 
                Singleton<GuildMgr>.instance.memberInfo.guildJob == GuildJob.Guardian));
            if (_m_wSprite != null)
            {
                _m_wSprite.setTexture(_info.icon);

            }
        }

        public void InitInfo(ChatPlayerBaseInfo _info)
        {
            // Cards built from chat data can block or unblock. The label reads BtnCancelBlock when
            // the player is already blocked, and isBlock decides which request the block button
            // sends.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnBlock, true);
            this.isBlock = Singleton<ChatMgr>.instance.IsBlockPlayer( _info.id);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtBlock, SLGLanguageSqlite.instance.getLanguage( this.isBlock ? "BtnCancelBlock" : "BtnBlock"));

            // Guild data comes from ChatMgr's cache, keyed by player id, not from the chat info
            // itself.
            var _guildSimpleInfo = Singleton<ChatMgr>.instance.GetGuildSimpleInfo(_info.id);
            string _strGuildName = _guildSimpleInfo.guildId != 0 ? TransitionUtil.GetNameWithGuildCode(_guildSimpleInfo.guildCode, _guildSimpleInfo.guildName) : SLGLanguageSqlite.instance.GetLanguage("NoGuild");
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGuild, _strGuildName);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.level);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPlayerName, _info.name);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPower, _info.power);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("VIP ", _info.vipLv));
            RefData.MilitaryRankDoc _miliaryRank = RefData.MilitaryRankDocTable.MilitaryRankDocsByKey(_info.militaryRank);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtMilitaryRank, SLGLanguageSqlite.instance.GetLanguage(_miliaryRank.RankName));
            // Visit stays off here because playerInfo, which the visit handler hands on, is not
            // set from chat data.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.visitBtn, false);


            _m_vPlayerUid = _info.id;
            _m_vGuildId = _guildSimpleInfo.guildId;
            this.level = _info.level;
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnViewBaseInfo, _guildSimpleInfo.guildId != 0);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnGuildInvite, _guildSimpleInfo.guildId == 0 && (Singleton<GuildMgr>.instance.IsPresidentAndVice() ||
                    Singleton<GuildMgr>.instance.memberInfo.guildJob == GuildJob.Guardian));
            if (_m_wSprite != null)
            {
                _m_wSprite.setTexture(_info.icon);

            }
        }

        #region Signal Handlers
        private void BtnCloseOnClick(GameObject go)
        {
            this.hideWnd();
        }

        private void BtnMailOnClick(GameObject go)
        {
            this.hideWnd();
            // The recipient name is read back from the label as displayed, so it carries whatever
            // formatting InitInfo gave it.
            SLGGame.SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow(wnd.txtPlayerName.text, _m_vPlayerUid, 0);
        }

        private void BtnViewBaseInfoOnClick(GameObject go)
        {
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenByProtol(_m_vGuildId);
        }

        private void BtnBlockOnClick(GameObject go)
        {
            // Sends a blacklist delete when the player is already blocked, and otherwise a
            // blacklist add if ChatMgr.CanBlock allows. The window closes only when a request was
            // sent.
            if (this.isBlock)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_005_BlacklistDel.make_018_005_BlacklistDel(this._m_vPlayerUid));
                this.hideWnd();
            }
            else
            {
                if (Singleton<ChatMgr>.instance.CanBlock(true))
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_018_004_BlacklistAdd.make_018_004_BlacklistAdd(this._m_vPlayerUid));
                    this.hideWnd();
                }
            }
        }

        private void OnClickVisitBtn(GameObject go)
        {
            // The profile and return callback are stored in OtherPlayerCityBuildingMgr before the
            // city-view request goes out.
            Singleton<OtherPlayerCityBuildingMgr>.instance.SetOtherPlayerInfo(this.playerInfo, returnAction);
            WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_009_LookOverOtherCity(this._m_vPlayerUid));
        }

        private void BtnGuildInviteOnClick(GameObject go)
        {
            // The target's level, cached by InitInfo, must reach the Guild unlock level. For
            // example, a level 5 target against a limit of 6 gets the GuildInviteFailByLevel tip
            // and no request is sent.
            if (this.level < Singleton<UnlockFunctionMgr>.instance.GetLimitLevel(RefData.EnumFunctionType.Guild))
            {
                SLGGame.SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildInviteFailByLevel"));
                return;
            }
            // A uid of 0 means no target was recorded, so a tip is shown and no invite is sent.
            if(_m_vPlayerUid == 0)
            {
                SLGGame.SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildInviteFailByGuild"));
                return;
            }
            Singleton<GuildMgr>.instance.Send_GCWriter_010_009_GuildPresidentInvite(_m_vPlayerUid);
        }
        #endregion

        public void OpenWindow(long _uid, Action _action = null)
		{
			// The uid is stored before the request so that OnRecvGetOtherBaseInfo can match the
			// reply against it, and the handler is registered before sending so it is in place
			// ahead of any reply.
			this._m_vPlayerUid = _uid;
            this.returnAction = _action;
			SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
			WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(this._m_vPlayerUid));
		}


    }
}
