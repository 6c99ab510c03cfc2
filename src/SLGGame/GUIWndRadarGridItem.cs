/*
 * Fills one row of the radar search list for a monster, a resource point or another player, and
 * turns the row's buttons into actions on that target. Each SetData overload records the target
 * kind and map coordinate, fills the level, name, position and icon labels, and shows or hides the
 * extended and guild parts of the row. The goto, view and share handlers read only that recorded
 * state, so a row must be filled before its buttons are used. For a resource held by another
 * player, the owner's guild is fetched from the server and the reply handler colours the owner
 * name once it arrives; reset and discard drop that subscription.
 */
using System;
using GarvaFen;
using DG.Tweening;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GUIWndRadarGridItem :  _ATALUGUIBasicGridItemWnd<GUIMonoRadarGridItem>
    {
        //icon控制器
        private WCGGuiWndSprite _m_wIconSubWnd;
        /// <summary>
        /// Map position of the current target. Goto, view and share all act on it, and each SetData
        /// overload overwrites it.
        /// </summary>
        public Vector2 coordinate;
        /// <summary>
        /// Chooses which detail window the view button opens. It starts as Monster at init and is
        /// set by each SetData overload.
        /// </summary>
        RadarSearchType _m_vRadarType;
        /// <summary>
        /// Uid of the other player this row refers to: the target itself for a player row, or the
        /// resource owner whose info reply is awaited. The monster overload leaves it unchanged, as
        /// do resource rows without a foreign owner.
        /// </summary>
        long _m_vPlayerUid;
        /// <summary>
        /// Ownership state that decides the colour of the owner name label.
        /// </summary>
        WorldMapResState _m_vWorldMapResState;
        public GUIWndRadarGridItem(GUIMonoRadarGridItem _wnd) : base (_wnd) { }

        protected override void _onWndInitDone()
        {
            // With no view bound, nothing is set up and the buttons stay without handlers.
            if (wnd == null)
            {
                return;
            }

            // The icon helper exists only when the view has an avatar image, so every later icon
            // call checks it for null.
            if (null != wnd.imgAvatar)
            {
                _m_wIconSubWnd = new WCGGuiWndSprite(wnd.imgAvatar);
            }
            coordinate = Vector2.zero;
            _m_vRadarType = RadarSearchType.Monster;
            // Buttons are linked to their handlers once, here at init, and not again on each
            // SetData.
            wnd.btnGoto.combineBtnClick(_onClickGoto);
            wnd.btnView.combineBtnClick(_onClickView);
            wnd.btnShare.combineBtnClick(_onClickShare);
        }
        
        protected override void _onShowWnd()
        {
        }
        
        protected override void _onHideWnd()
        {

        }
        
        /// <summary>
        /// Runs when a pooled row is recycled for another entry.
        /// </summary>
        protected override void _onReset()
        {
            // A reused item registers its reply handler again only when its new entry needs it.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
            // The texture is released but the helper is kept, so the next SetData can load a new
            // icon into it.
            if (_m_wIconSubWnd != null)
            {
                _m_wIconSubWnd.discardTexture();
            }
        }
        
        protected override void _onDiscard()
        {
            // After discard this row no longer receives player info replies.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
            if (_m_wIconSubWnd != null)
            {
                _m_wIconSubWnd.discard();
            }

            // Once the helper is null, the icon branch in every SetData is skipped.
            _m_wIconSubWnd = null;
        }
        
        /// <summary>
        /// Receives every GET_OTHERPLAYER_INFO reply, including replies requested by other rows,
        /// because each row with a foreign-owned resource registers for the same message.
        /// </summary>
        private void OnRecvGetOtherBaseInfo(object _obj)
        {
            PlayerBaseInfo data = (PlayerBaseInfo)_obj;
            // Replies about other players are ignored; only the uid this row asked about updates
            // its label.
            if (_m_vPlayerUid != data.uid) return;
            // A shared guild counts only when the ids are non-zero: an owner with guild 0 is shown
            // as Enemy even if the local player's guild is also 0.
            if (data.guildId != 0 && data.guildId == Singleton<CharacterMgr>.instance.GuildId)
            {
                _m_vWorldMapResState = WorldMapResState.Guild;
                
            }
            else
            {
                _m_vWorldMapResState = WorldMapResState.Enemy;
            }
            // Example: an owner in the local player's guild gets a blue-tagged name with guild
            // code; any other owner gets red.
            wnd.lblName.setLabelTxt(GetResourceInfo(_m_vWorldMapResState, TransitionUtil.GetPlayerNameWithGuildCode(data)));
        }
        
        private void _onClickGoto(GameObject _go)
        {
            // Moves the world map to the row's target, then closes the radar window that lists
            // this row.
            Singleton<WorldMapMgr>.instance.GoToCoordinate(coordinate);
            SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>.instance.hideWnd();
        }
        
        private void _onClickView(GameObject _go)
        {
            switch (_m_vRadarType)
            {
                case RadarSearchType.Monster:
                    SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.showWnd();
                    SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.RefreshMobInfo(coordinate);
                    break;
                case RadarSearchType.Resource:
                    SLGBasicUIWnd<GUIWndResourceViewInfo, GUIMonoResourceViewInfo>.instance.showWnd();
                    // The resource info is looked up in the world map resource dictionary by the
                    // row's coordinate, so the point must still be present there when the button
                    // is pressed.
                    SLGBasicUIWnd<GUIWndResourceViewInfo, GUIMonoResourceViewInfo>.instance.InitInfo(Singleton<WorldMapResource>.instance.ResourceDic[coordinate]);
                    break;
                case RadarSearchType.Player:
                    // Player rows open the profile by uid; the coordinate is not used here.
                    SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.OpenWindow(_m_vPlayerUid, null);
                    break;
            }
        }
        
        private void _onClickShare(GameObject _go)
        {
            // Passes both the position and the target kind, so the share window knows what is
            // being shared.
            SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.OpenWnd(coordinate, _m_vRadarType);
        }
        
        /// <summary>
        /// Fills the row for a monster. Monsters have no owner, so the extended part and guild name
        /// are hidden and the owner label is cleared.
        /// </summary>
        public void SetData(MonsterInfo _monsterInfo)
        {
            _m_vRadarType = RadarSearchType.Monster;
            wnd.goObjExtend.setGameObjEnable(false);
            wnd.lblGuildName.setGameObjEnable(false);
            wnd.lblLv.setLabelTxt(SLGLanguageSqlite.instance.getLanguage("Level", _monsterInfo.MonsterRef.Level));
            wnd.lblObjName.setLabelTxt(SLGLanguageSqlite.instance.getLanguage( _monsterInfo.MonsterRef.NameKey));
            // Coordinates are shown truncated to integers; a position of (12.7, 30.2) prints as
            // "12,30".
            wnd.lblPos.setLabelTxt(StringUtil.StringBuild(((int)_monsterInfo.Pos.x).ToString(),",", ((int)_monsterInfo.Pos.y).ToString()));
            wnd.lblName.setLabelTxt(string.Empty);
            if (_m_wIconSubWnd != null)
            {
                // Icon(0) is read with .Value, so the monster's reference data must define its
                // first icon entry.
                _m_wIconSubWnd.setTexture(_monsterInfo.MonsterRef.Icon(0).Value.MainId, _monsterInfo.MonsterRef.Icon(0).Value.SubId);
            }

            // The unrounded position is kept for goto, view and share.
            coordinate = _monsterInfo.Pos;
        }

        /// <summary>
        /// Wraps the text in the colour tags for the ownership state: white for none, green for
        /// own, blue for guild, red for enemy.
        /// </summary>
        private string GetResourceInfo(WorldMapResState _state, string _content)
        {
            string content = _content;
            switch (_state)
            {
                case WorldMapResState.None:
                    content = StringUtil.StringBuild(DmConstant.DmColorStringWhite, content, DmConstant.DmColorEnd);
                    break;
                case WorldMapResState.Mine:
                    content = StringUtil.StringBuild(DmConstant.DmColorStringGreen, content, DmConstant.DmColorEnd);
                    break;
                case WorldMapResState.Guild:
                    content = StringUtil.StringBuild(DmConstant.DmColorStringBlue, content, DmConstant.DmColorEnd);
                    break;
                case WorldMapResState.Enemy:
                    content = StringUtil.StringBuild(DmConstant.DmColorStringRed, content, DmConstant.DmColorEnd);
                    break;
                // Any other state returns the text uncoloured.
                default:
                    content = _content;
                    break;
            }

            return content;
        }

        /// <summary>
        /// Fills the row for a resource point and shows its owner, coloured by who is collecting
        /// there.
        /// </summary>
        public void SetData(ResourceInfo _resourceDic)
        {
            _m_vRadarType = RadarSearchType.Resource;
            wnd.goObjExtend.setGameObjEnable(true);
            wnd.lblGuildName.setGameObjEnable(false);
            // Looks up the march currently holding this point; null means nobody is collecting.
            var info = Singleton<WorldMapResource>.instance.GetResPlayerID((int)_resourceDic.Pos.x, (int)_resourceDic.Pos.y);
            if (info == null)
            {
                // Unoccupied points show the localized "unmined" text in white.
                _m_vWorldMapResState = WorldMapResState.None;
                wnd.lblName.setLabelTxt(GetResourceInfo(_m_vWorldMapResState, SLGLanguageSqlite.instance.GetLanguage("unmined")));
            }
            else if (info.uid == Singleton<CharacterMgr>.instance.PlayerId)
            {
                // Points held by the local player are labelled in green with the player's own name
                // and guild code, without asking the server.
                _m_vWorldMapResState = WorldMapResState.Mine;
                wnd.lblName.setLabelTxt(GetResourceInfo(_m_vWorldMapResState, TransitionUtil.GetNameWithGuildCode(Singleton<GuildMgr>.instance.guildInfo.guildCode,Singleton<CharacterMgr>.instance.PlayerName)));
            }
            else
            {
                // Points held by others need the owner's guild, which arrives asynchronously; the
                // name label stays as it was until the reply comes. The handler is registered once
                // however often the item is filled.
                SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
                SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
                // The uid must be stored before the request is sent, since the reply handler
                // filters on it.
                _m_vPlayerUid = info.uid;
                WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(info.uid));
            }
            wnd.lblLv.setLabelTxt(SLGLanguageSqlite.instance.getLanguage("Level", _resourceDic.SourceRef.Level));
            // The element name comes from parsing the resource type's name as a MapObjectElement,
            // so both enums must share the member name; Enum.Parse throws otherwise.
            wnd.lblObjName.setLabelTxt(GroundMapObjectRef.GetObjectElementName((MapObjectElement)Enum.Parse(typeof(MapObjectElement), _resourceDic.SourceRef.Type.ToString())));
            wnd.lblPos.setLabelTxt(StringUtil.StringBuild(((int)_resourceDic.Pos.x).ToString(),",", ((int)_resourceDic.Pos.y).ToString()));
            if (_m_wIconSubWnd != null)
            {
                _m_wIconSubWnd.setTexture(_resourceDic.SourceRef.Icon(0).Value.MainId, _resourceDic.SourceRef.Icon(0).Value.SubId);
            }

            coordinate = _resourceDic.Pos;
        }

        /// <summary>
        /// Fills the row for another player's city from server data. The guild label is shown and
        /// the owner label is cleared.
        /// </summary>
        public void SetData(GC2GS_WorldCityUserInfo _userDic)
        {
            _m_vRadarType = RadarSearchType.Player;
            // Stored for the view button, which opens this player's profile.
            _m_vPlayerUid = _userDic.getUid();
            wnd.goObjExtend.setGameObjEnable(true);
            wnd.lblGuildName.setGameObjEnable(true);
            wnd.lblLv.setLabelTxt(SLGLanguageSqlite.instance.getLanguage("Level", _userDic.getCastleLevel()));
            wnd.lblObjName.setLabelTxt(_userDic.getName());
            // Guild id 0 means no guild. Otherwise the label reads like "[ABC]GuildName", built
            // from the guild code and name.
            if (_userDic.getGuildId() != 0)
            {
                wnd.lblGuildName.setLabelTxt(StringUtil.StringBuild("[",  _userDic.getGuildCode(), "]" , _userDic.getGuildName()));
            }
            else
            {
                wnd.lblGuildName.setLabelTxt(StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage("NoGuild")));
            }
            wnd.lblName.setLabelTxt(string.Empty);
            wnd.lblPos.setLabelTxt(StringUtil.StringBuild(_userDic.getPosX().ToString(), ",", _userDic.getPosY().ToString()));
            // Built from the same x and y that the position label shows.
            coordinate = new Vector2(_userDic.getPosX(), _userDic.getPosY());
            if (_m_wIconSubWnd != null)
            {
                // The icon is the castle picture for the player's castle level, not a player
                // avatar.
                BuildingCastle castle = BuildingCastleTable.BuildingCastles(_userDic.getCastleLevel());
                _m_wIconSubWnd.setTexture(castle.Icon(0).Value.MainId, castle.Icon(0).Value.SubId);
            }
        }
    }
}
