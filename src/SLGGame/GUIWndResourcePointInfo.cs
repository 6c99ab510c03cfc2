/*
 * Shows one resource point on the world map: its level and name, a flag telling whether the local
 * player, an ally or an enemy is collecting there, and an eye effect while the point is spied on.
 * SetPointInfo sets the position and draws the first state, while StartInfo and ResetInfo add and
 * remove the message subscriptions that keep the flags and eye current. The show handler,
 * SetPointInfo and the flag message handler all rank the local player's simulated collection at
 * this point above the server's holder record. resourcePos is the value every handler compares
 * incoming positions against.
 */
using GarvaFen;
using DG.Tweening;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GUIWndResourcePointInfo : _ATALBasicUISubWnd<GUIMonoResourcePointInfo>
    {
        /// <summary>
        /// Starts at (-1, -1), meaning no point is set; flag drawing checks only x against -1.
        /// </summary>
        private Vector2 resourcePos;
        /// <summary>
        /// Eye effect shown while the point is spied on; null while none is shown.
        /// </summary>
        private ManekiObj spiedOnObj;

        public GUIWndResourcePointInfo(GUIMonoResourcePointInfo _wnd) : base(_wnd) { }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            resourcePos = new Vector2(-1, -1);
        }
        
        protected override void _onShowWnd()
        {
            // Redraws the flags when the panel is shown again; with no point set, nothing is
            // drawn.
            if (resourcePos.x != -1)
            {
                // If the local player's simulated march is collecting here, the local player's own
                // flag is shown without consulting the holder record.
                if (Singleton<WorldMapResource>.instance.simulateResourceVec == resourcePos && Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Collection)
                {
                    ShowCollectFlag(Singleton<CharacterMgr>.instance.PlayerId, Singleton<CharacterMgr>.instance.GuildId);
                }
                else
                {
                    // Otherwise the holder comes from the current marches; with no holder, the
                    // flags keep their previous state.
                    MarchInfo _resPlayerInfo = Singleton<WorldMapResource>.instance.GetResPlayerID((int)resourcePos.x, (int)resourcePos.y);
                    if (_resPlayerInfo != null)
                    {
                        ShowCollectFlag(_resPlayerInfo.uid, _resPlayerInfo.guildID);
                    }
                }
            }
        }
        
        protected override void _onHideWnd()
        {
        }
        
        protected override void _onReset()
        {
        }
        
        protected override void _onDiscard()
        {
            
        }

        /// <summary>
        /// Sets the point and draws its flags. A _pos whose x is -1 skips flag drawing.
        /// </summary>
        public void SetPointInfo(int _lv, string _name, Vector2 _pos)
        {
            resourcePos = _pos;
            wnd.lblLv.setLabelTxt(_lv);
            wnd.lblName.setLabelTxt(SLGLanguageSqlite.instance.getLanguage(_name));
            if (resourcePos.x != -1)
            {
                if (Singleton<WorldMapResource>.instance.simulateResourceVec == resourcePos && Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Collection)
                {
                    ShowCollectFlag(Singleton<CharacterMgr>.instance.PlayerId, Singleton<CharacterMgr>.instance.GuildId);
                }
                else
                {
                    MarchInfo _resPlayerInfo = Singleton<WorldMapResource>.instance.GetResPlayerID((int)resourcePos.x, (int)resourcePos.y);
                    if (_resPlayerInfo != null)
                    {
                        ShowCollectFlag(_resPlayerInfo.uid, _resPlayerInfo.guildID);
                    }
                }    
            }
            // Passing null is enough, because the spied check reads only resourcePos.
            UpdateSpiedOn(null);
        }

        /// <summary>
        /// Exactly one flag is enabled: own when the ids match, ally when another player shares the
        /// local non-zero guild, enemy otherwise. Example: another player with guild 0, while the
        /// local guild is also 0, gets the enemy flag.
        /// </summary>
        public void ShowCollectFlag(long _playID, long _guildID)
        {
            wnd.goFlagSelf.setGameObjEnable(_playID == Singleton<CharacterMgr>.instance.PlayerId);  // 自己的采集点
            wnd.goFlagAlly.setGameObjEnable(_playID != Singleton<CharacterMgr>.instance.PlayerId && _guildID == Singleton<CharacterMgr>.instance.GuildId && _guildID != 0);      // 友军的采集点
            wnd.goFlagEnemy.setGameObjEnable(_playID != Singleton<CharacterMgr>.instance.PlayerId && (_guildID == 0 || _guildID != Singleton<CharacterMgr>.instance.GuildId));     // 敌军的采集点
        }
        
        /// <summary>
        /// Undoes StartInfo's subscriptions and clears the flags and eye, so a closed panel stops
        /// reacting to map messages.
        /// </summary>
        public void ResetInfo()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG, RefreshFlag);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_RESOURCE_BESPIED, UpdateResourceSpiedOn);
            wnd.goFlagSelf.setGameObjEnable(false);  // 自己的采集点
            wnd.goFlagEnemy.setGameObjEnable(false);      // 敌军的采集点
            wnd.goFlagAlly.setGameObjEnable(false);     // 友军的采集点
            // forceDiscard removes the effect, and nulling the field lets UpdateSpiedOn create a
            // new one later.
            if (spiedOnObj != null)
            {
                spiedOnObj.forceDiscard();
                spiedOnObj = null;
            }
        }
        
        /// <summary>
        /// Pairs with ResetInfo; these handlers stay registered until it runs.
        /// </summary>
        public void StartInfo()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG, RefreshFlag);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_RESOURCE_BESPIED, UpdateResourceSpiedOn);

        }
        
        /// <summary>
        /// Handles collection changes for any point on the map; only changes at resourcePos affect
        /// the flags.
        /// </summary>
        private void RefreshFlag(object _objs)
        {
            SlgMsgFlag msg = (SlgMsgFlag) _objs;
            long playerID = msg.playerID;
            int posX = msg.posX;
            int posY = msg.posY;
            bool isShow = msg.isShow;
            
            // The simulated collection check comes first, so the own flag stays while the local
            // march is collecting here, whatever the message says.
            if (Singleton<WorldMapResource>.instance.simulateResourceVec == resourcePos && Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Collection)
            {
                ShowCollectFlag(Singleton<CharacterMgr>.instance.PlayerId, Singleton<CharacterMgr>.instance.GuildId);
            }
            else
            {
                // The message's integer position is compared with the stored float coordinates.
                if (posX == resourcePos.x && posY == resourcePos.y)
                {
                    // When a collection starts, the player comes from the message and the guild
                    // from the current holder record.
                    if (isShow)
                    {
                        MarchInfo _resPlayerInfo = Singleton<WorldMapResource>.instance.GetResPlayerID((int)resourcePos.x, (int)resourcePos.y);
                        ShowCollectFlag(playerID, _resPlayerInfo.guildID);
                        
                    }
                    else
                    {
                        // Collection ended, so all three flags go off.
                        wnd.goFlagSelf.setGameObjEnable(false);
                        wnd.goFlagEnemy.setGameObjEnable(false);
                        wnd.goFlagAlly.setGameObjEnable(false);
                    }
                }   
            }
            
        }

        /// <summary>
        /// The argument is ignored, so the method serves both as a message handler and as a direct
        /// refresh.
        /// </summary>
        private void UpdateSpiedOn(object _objs)
        {
            bool spiedOn = false;
            // A position missing from the resource dictionary counts as not spied.
            if (Singleton<WorldMapResource>.instance.ResourceDic.ContainsKey(resourcePos))
            {
                spiedOn = Singleton<WorldMapResource>.instance.ResourceDic[resourcePos].beSpied;
            }
            // When the point is no longer spied, the eye is removed if one exists.
            if (!spiedOn)
            {
                if (spiedOnObj != null)
                {
                    spiedOnObj.forceDiscard();
                    spiedOnObj = null;
                }
            }
            else
            {
                // A new eye is requested only while spiedOnObj is null.
                if (spiedOnObj == null)
                {
                    // The effect is created asynchronously under goTop; spiedOnObj is set only in
                    // the callback.
                    Singleton<ManekiMgr>.instance.PlaySfx(wnd.goTop.transform.position, DmConstant.SpiedEyeMainId, DmConstant.SpiedEyeSubId, delegate(ManekiObj _obj)
                    {
                        // The effect is placed at goTop's origin at scale 100.
                        spiedOnObj = _obj;
                        _obj.setScale(100);
                        _obj.sfxMono.transform.localPosition = Vector3.zero;
                    },wnd.goTop);
                }
            }
        }

        /// <summary>
        /// Refreshes the eye only when the spied message concerns this panel's point.
        /// </summary>
        private void UpdateResourceSpiedOn(object _obj)
        {
            SlgMsgVector2 c = (SlgMsgVector2) _obj;
            if (resourcePos == c.value)
            {
                UpdateSpiedOn(null);
            }
        }
    }
}
