/*
 * Renders one row of a leaderboard grid that can hold either a player entry or a guild entry, and
 * opens the matching detail window when the row's view button is clicked. _onWndInitDone wraps
 * whichever optional image and flag widgets the mono exposes. _onReset releases their textures and
 * flag content but keeps the wrappers. _onDiscard destroys the wrappers and nulls them. Each
 * RefreshItem overload stores its entry and clears the other kind, so OnClickView routes by
 * whichever field is non-null.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


using GarvaFen;
using GC2GS;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
	//GUIWndLeaderBoardItem
	public partial class GUIWndLeaderBoardItem : _ATALUGUIBasicGridItemWnd<GUIMonoLeaderBoardItem>
	{
		public GUIWndLeaderBoardItem(GUIMonoLeaderBoardItem _wnd):
        base(_wnd)
        {
        }

//----------------------------------------------------------------
//***function [protected] _onWndInitDone(): base.
//***role:  called in event _onWndInitDone.

		protected override void _onWndInitDone()
		{
            // Each widget is wrapped only when the mono provides it; every later use null-checks
            // the wrapper, so a row prefab missing a widget simply skips that part.
            if (null != wnd.imgBg)
            {
                _m_sBg = new WCGGuiWndSprite(wnd.imgBg);
            }
            if (null != wnd.imgRank)
            {
                _m_sRank = new WCGGuiWndSprite(wnd.imgRank);
            }
            if (null != wnd.imgPlayer)
            {
                _m_sIcon = new WCGGuiWndSprite(wnd.imgPlayer);
            }
            if (null != wnd.monoGuildFlag)
            {
                _m_wGuildFlag = new GUIWndSubGuildFlag(wnd.monoGuildFlag);
            }
            // The view button is bound once here, so clicks always go through OnClickView and use
            // whatever entry the last RefreshItem stored.
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
		}

//----------------------------------------------------------------
//***function [protected] _onShowWnd(): base.
//***role:  called in event _onShowWnd.

		protected override void _onShowWnd()
		{
		}

//----------------------------------------------------------------
//***function [protected] _onHideWnd(): base.
//***role:  called in event _onHideWnd.

		protected override void _onHideWnd()
		{
		}

//----------------------------------------------------------------
//***function [protected] _onReset(): base.
//***role:  called in event _onReset.

		protected override void _onReset()
		{
            // Only textures and flag content are released here; the wrappers stay alive so a later
            // RefreshItem can set new textures without wrapping the images again.
            if (_m_sBg != null)
            {
                _m_sBg.discardTexture();
            }
            if (_m_sRank != null)
            {
                _m_sRank.discardTexture();
            }
            if (_m_sIcon != null)
            {
                _m_sIcon.discardTexture();
            }
            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.resetWnd();
            }
		}

//----------------------------------------------------------------
//***function [protected] _onDiscard(): base.
//***role:  called in event _onDiscard.

		protected override void _onDiscard()
		{
            // Each wrapper is discarded and then nulled, so any later reset or refresh falls
            // through its null check instead of touching a discarded object.
            if (_m_sBg != null)
            {
                _m_sBg.discard();
                _m_sBg = null;
            }
            if (_m_sRank != null)
            {
                _m_sRank.discard();
                _m_sRank = null;
            }
            if (_m_sIcon != null)
            {
                _m_sIcon.discard();
                _m_sIcon = null;
            }
            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.discard();
                _m_wGuildFlag = null;
            }
		}

//----------------------------------------------------------------
//***function [private] OnClickView():						void.
//***argu:   GameObject _go

		private void OnClickView( GameObject _go)
		{
            // Player is tested first, but the RefreshItem overloads null the other field, so at
            // most one is set; if neither has been refreshed the click does nothing.
            if (_m_vPlayerInfo != null)
            {
                // The callback passed with the uid clears needRefreshTop and shows the
                // player-detail and leaderboard windows again.
                SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.OpenWindow(_m_vPlayerInfo.uid, () =>
                {
                    Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop = false;
                    SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.showWnd(null);
                    SLGBasicUIWnd<GUIWndLeaderBoard, GUIMonoLeaderBoard>.instance.showWnd(null);
                });
            }
            else if (_m_vGuildInfo != null)
            {
                // Guild rows open the guild info window by guildSid through OpenByProtol.
                SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenByProtol(_m_vGuildInfo.guildSid);
            }
		}

//----------------------------------------------------------------
//***function [private] GetTip():						        String.

		private String GetTip()
		{
            // Stays empty when the current toggle is not one of the five listed or when the
            // matching entry kind is not set. For example, a guild toggle on a player row returns
            // empty.
            String tip = String.Empty;
            // The text depends on the leaderboard window's current toggle, not on the entry
            // itself. The three player toggles all show power, GuildStrengthRank shows rank and
            // GuildForceRank shows guildProsperity.
            RankSystemType type = SLGBasicUIWnd<GUIWndLeaderBoard, GUIMonoLeaderBoard>.instance.CurToggle;
            switch (type)
            {
                case RankSystemType.PlayerFightPowerRank:
                    if (_m_vPlayerInfo != null)
                    {
                        tip = _m_vPlayerInfo.power.ToString();
                    }
                    break;
                case RankSystemType.PlayerStrengthRank:
                    if (_m_vPlayerInfo != null)
                    {
                        tip = _m_vPlayerInfo.power.ToString();
                    }
                    break;
                case RankSystemType.PlayerMilitaryPowerRank:
                    if (_m_vPlayerInfo != null)
                    {
                        tip = _m_vPlayerInfo.power.ToString();
                    }
                    break;
                case RankSystemType.GuildStrengthRank:
                    if (_m_vGuildInfo != null)
                    {
                        tip = _m_vGuildInfo.rank.ToString();
                    }
                    break;
                case RankSystemType.GuildForceRank:
                    if (_m_vGuildInfo != null)
                    {
                        tip = _m_vGuildInfo.guildProsperity.ToString();
                    }
                    break;
            }
            return tip;
		}

//----------------------------------------------------------------
//***function [public] RefreshItem():						    void.
//***argu:   LeaderBoardPlayerInfo _info

		public void RefreshItem( LeaderBoardPlayerInfo _info)
		{
            // Clearing the guild entry makes OnClickView and GetTip treat this row as a player
            // row.
            _m_vGuildInfo = null;
            _m_vPlayerInfo = _info;
            // The numeric rank label is visible only above rank 3, because ranks 1 to 3 use the
            // rank icon instead. For example, rank 4 shows the label "4" and hides the icon, while
            // rank 2 hides the label and shows the icon.
            ALUGUICommon.setGameObjEnable(wnd.txtRank, _info.rank > 3);
            if (_m_sBg != null)
            {
                // The own-player check comes first, so your own row always gets RankBg0 even at
                // rank 1. Any rank other than 1 to 3 falls to RankBg4.
                if (_m_vPlayerInfo.uid == Singleton<CharacterMgr>.instance.PlayerId)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg0.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg0.Value.SubId);
                }
                else if (_info.rank == 1)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg1.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg1.Value.SubId);
                }
                else if (_info.rank == 2)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg2.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg2.Value.SubId);
                }
                else if (_info.rank == 3)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg3.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg3.Value.SubId);
                }
                else
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg4.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg4.Value.SubId);
                }
            }
            if (_info.rank > 3)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRank, _info.rank);
                if (_m_sRank != null)
                {
                    _m_sRank.hideWnd();
                }
            }
            else
            {
                if (_m_sRank != null)
                {
                    // The icon sprite is chosen from the rank; showWnd follows so an icon hidden
                    // by an earlier refresh of a lower rank appears again.
                    TransitionUtil.SetLeaderBoardRankIcon(_m_sRank, _info.rank);
                    _m_sRank.showWnd();
                }
            }
            if (_m_sIcon != null)
            {
                _m_sIcon.setTexture(_info.icon);
                _m_sIcon.showWnd();
            }
            if (_m_wGuildFlag != null)
            {
                // The same row widgets serve both entry kinds, so the guild flag left by an
                // earlier guild refresh is hidden here.
                _m_wGuildFlag.hideWnd();
            }
            // The self marker is enabled only when the entry's uid equals the logged-in player's
            // id.
            ALUGUICommon.setGameObjEnable(wnd.goSelf, Singleton<CharacterMgr>.instance.PlayerId == _info.uid);
            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetPlayerNameWithGuildCode(_info));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.level);
            // The ranking value goes through StringUtil.UintConversionReal before display, while
            // the name comes from TransitionUtil.GetPlayerNameWithGuildCode.
            ALUGUICommon.setLabelTxt(wnd.txtTip, StringUtil.UintConversionReal(_info.value));
		}

//----------------------------------------------------------------
//***function [public] RefreshItem():						    void.
//***argu:   LeaderBoardGuildInfo _info

		public void RefreshItem( LeaderBoardGuildInfo _info)
		{
            // Clearing the player entry makes clicks open the guild info window.
            _m_vPlayerInfo = null;
            _m_vGuildInfo = _info;
            ALUGUICommon.setGameObjEnable(wnd.txtRank, _info.rank > 3);
            if (_m_sBg != null)
            {
                // Your own guild is detected by matching guildSid against the character's GuildId;
                // this check comes before the rank checks, as in the player overload.
                if (Singleton<CharacterMgr>.instance.GuildId == _info.guildSid)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg0.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg0.Value.SubId);
                }
                else if (_info.rank == 1)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg1.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg1.Value.SubId);
                }
                else if (_info.rank == 2)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg2.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg2.Value.SubId);
                }
                else if (_info.rank == 3)
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg3.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg3.Value.SubId);
                }
                else
                {
                    _m_sBg.setTexture(SLGGame.RefData.GeneralTable.Instance.RankBg4.Value.MainId, SLGGame.RefData.GeneralTable.Instance.RankBg4.Value.SubId);
                }
            }
            if (_info.rank > 3)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRank, _info.rank);
                if (_m_sRank != null)
                {
                    _m_sRank.hideWnd();
                }
            }
            else
            {
                if (_m_sRank != null)
                {
                    TransitionUtil.SetLeaderBoardRankIcon(_m_sRank, _info.rank);
                    _m_sRank.showWnd();
                }
            }
            if (_m_sIcon != null)
            {
                // The player portrait is hidden because guild rows show the flag in its place.
                _m_sIcon.hideWnd();
            }
            if (_m_wGuildFlag != null)
            {
                // The flag is filled from flagInfo before being shown, so the previous row content
                // never appears.
                _m_wGuildFlag.SetGuildFlag(_info.flagInfo);
                _m_wGuildFlag.showWnd();
            }
            ALUGUICommon.setGameObjEnable(wnd.goSelf, Singleton<CharacterMgr>.instance.GuildId == _info.guildSid);
            ALUGUICommon.setLabelTxt(wnd.txtName, _info.guildName);
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.guildLevel);
            ALUGUICommon.setLabelTxt(wnd.txtTip, StringUtil.UintConversionReal(_info.value));
		}
    }
}
