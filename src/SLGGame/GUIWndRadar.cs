/*
 * Runs the radar window, which lists map targets of one search type (player, monster or resource)
 * in a chosen sort order, filtered by per-category show toggles for monsters and resources.
 * OpenWindow asks WorldMapMgr to load cities within the search radius and passes showWnd along to
 * show the window, and each show rebuilds the list through the radar grid. The sort order and the
 * show flags are kept in LocalSave and restored at init. radarShowArray holds one 0/1 flag per
 * monster toggle followed by one per resource toggle. The isClickAll flag stops the show-all
 * toggles and their child toggles from echoing each other's changes.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndRadar : SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>
    {
        public GUIWndRadar() : base(EALUIWndLayer.NORMAL)
        {
            // Starts true so that a user click on a show-all toggle cascades to its children; the
            // child handlers clear it for one programmatic change.
            this.isClickAll = true;
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoRadar.assetPath;
            }
        }


        protected override string _monoObjName
        {
            get
            {
                return GUIMonoRadar.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            if(null == this.wnd)
            {
                return;
            }

            if (LocalSave.HasKey("SlgRadarSortType"))
            {
                this.radarSortType = (RadarSortType)LocalSave.GetInt("SlgRadarSortType");
            }
            // The sort toggles are set before any listener is attached, so restoring them does not
            // save anything back.
            this.wnd.tgSortNative.isOn = this.radarSortType == RadarSortType.Native;
            this.wnd.tgSortInverted.isOn = this.radarSortType == RadarSortType.Inverted;

            // Show Other Toggle (monster + resource)
            int _radarShowOtherArrayCount = wnd.tgShowOtherMonster.Count + wnd.tgShowOtherResource.Count;
            // The layout puts monster flags at 0..m-1 and resource flags at m..m+r-1. For example,
            // 3 monster and 2 resource toggles give 5 slots, with resource toggle 1 at index 4.
            this.radarShowArray = new byte[_radarShowOtherArrayCount];
            if (LocalSave.HasKey(this.saveKey))
            {
                string _strLocalSave = LocalSave.GetString(this.saveKey);
                for (int i = 0; i < _strLocalSave.Length; i++)
                {
                    // Each character of the saved string is one digit flag, so "10111" restores
                    // monster 0 on, monster 1 off and the rest on.
                    this.radarShowArray[i] = byte.Parse(_strLocalSave[i].ToString());
                }
                // This runs before the listeners below are attached, so pushing the flags into the
                // toggles triggers no cascade.
                this.RefreshShowToggle();
            }

            if(null != this.wnd.radarContainer)
            {
                this._m_wRadarGrid = new GUIWndRadarGrid(this.wnd.radarContainer);
                this._m_wRadarGrid.showWnd();
            }
            this.RefreshSetting();
            // Reads the toggles back into the array; without a saved string, the flags take the
            // toggles' initial states.
            this.RefreshShowOtherToggle();
            this.RefreshRadarData();
            this.UpdatePlayerVIPLevelUp(null);
            GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnClose, _onClickClose);
            GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnSortSetting, _onClickSortSetting);
            GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnSettingClose, _onClickSettingClose);
            this.wnd.tgSortNative.onValueChanged.AddListener(_onClickSortNative);
            this.wnd.tgSortInverted.onValueChanged.AddListener(_onClickSortInverted);
            this.wnd.tgShowAllMonster.onValueChanged.AddListener(_onClickShowAllMonster);
            this.wnd.tgShowAllResource.onValueChanged.AddListener(_onClickShowAllResource);
            this.wnd.tgPlayer.onValueChanged.AddListener(_onClickTgPlayerButton);
            this.wnd.tgMonster.onValueChanged.AddListener(_onClickTgMonsterButton);
            this.wnd.tgResource.onValueChanged.AddListener(_onClickTgResourceButton);
            for (int i = 0;i< wnd.tgShowOtherMonster.Count;i++)
            {
                wnd.tgShowOtherMonster[i].onValueChanged.AddListener(_onClickMonsterCondition);
            }
            for (int i = 0; i < wnd.tgShowOtherResource.Count; i++)
            {
                wnd.tgShowOtherResource[i].onValueChanged.AddListener(_onClickResourceCondition);
            }
            // This is set after the listeners are attached so that, when it changes the toggle,
            // _onClickTgMonsterButton selects Monster search and shows its settings.
            this.wnd.tgMonster.isOn = true;
        }

        protected override void _onShowWnd()
        {
            // The list is rebuilt on each show, after OpenWindow's load request.
            RefreshRadarData();
            // The radius tip listens only while the window is visible; at init it is filled once
            // by a direct call.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, UpdatePlayerVIPLevelUp);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, UpdatePlayerVIPLevelUp);
        }

        protected override void _onReset()
        {
            if (this._m_wRadarGrid != null)
            {
                this._m_wRadarGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (this._m_wRadarGrid != null)
            {
                this._m_wRadarGrid.discard();
            }
            this._m_wRadarGrid = null;
        }

        private void RefreshShowOtherToggle()
        {
            // Copies the toggle states into the flags, with monsters first and resources after the
            // monster count.
            for (int i = 0; i < wnd.tgShowOtherMonster.Count; i++)
            {
                if (wnd.tgShowOtherMonster[i].isOn)
                {
                    this.radarShowArray[i] = 1;
                }
                else
                {
                    this.radarShowArray[i] = 0;
                }
            }
            for (int i = 0; i < wnd.tgShowOtherResource.Count; i++)
            {
                if (wnd.tgShowOtherResource[i].isOn)
                {
                    this.radarShowArray[wnd.tgShowOtherMonster.Count + i] = 1;
                }
                else
                {
                    this.radarShowArray[wnd.tgShowOtherMonster.Count + i] = 0;
                }
            }
        }

        private void RefreshShowToggle()
        {
            // Each show-all toggle is turned on first and cleared when any child flag is 0, so it
            // ends on only when every child in its group is on.
            this.wnd.tgShowAllMonster.isOn = true;
            for (int i = 0; i < wnd.tgShowOtherMonster.Count; i++)
            {
                bool _show = this.radarShowArray[i] == 1;
                wnd.tgShowOtherMonster[i].isOn = _show;
                if (!_show)
                {
                    wnd.tgShowAllMonster.isOn = false;
                }
            }

            this.wnd.tgShowAllResource.isOn = true;
            for (int i = 0; i < wnd.tgShowOtherResource.Count; i++)
            {
                bool _show = this.radarShowArray[wnd.tgShowOtherMonster.Count + i] == 1;
                wnd.tgShowOtherResource[i].isOn = this.radarShowArray[wnd.tgShowOtherMonster.Count + i] == 1;
                if (!_show)
                {
                    wnd.tgShowAllResource.isOn = false;
                }
            }
        }

        private void RefreshRadarData ()
		{
            // CheckCondition receives the flags before the toggles are re-synced from them, so any
            // change it makes to the array reaches both the toggles and the grid.
            this._m_wRadarGrid.CheckCondition(this.radarSearchType, this.radarShowArray);
            this.RefreshShowToggle();
            this._m_wRadarGrid.subWndItemInit(this.radarSearchType, this.radarSortType, this.radarShowArray);
        }

        #region Signal Handlers
        private void _onClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        private void _onClickSortSetting(GameObject _go)
        {
            if (null != wnd.scrollRect)
            {
                // A normalized vertical position of 1 is the top of a ScrollRect, so the settings
                // panel opens scrolled to the top.
                wnd.scrollRect.verticalNormalizedPosition = 1;
            }
            this.wnd.radarSetting.SetActive(true);
        }

        private void _onClickSettingClose(GameObject _go)
        {
            this.wnd.radarSetting.SetActive(false);
            // The flags are taken from the toggles only when the panel closes. They are then
            // written as one digit per flag ({1,0,1} becomes "101"), and the list is rebuilt with
            // them.
            this.RefreshShowOtherToggle();

            string _strSaveKey = string.Empty;
            for (int i = 0; i < this.radarShowArray.Length; i++)
            {
                _strSaveKey += this.radarShowArray[i].ToString();
            }
            LocalSave.SetString(this.saveKey, _strSaveKey);
            this.RefreshRadarData();
        }

        private void _onClickSortNative(bool _value)
        {
            // Only the toggle turning on acts, so the partner toggle turning off is ignored. The
            // choice is saved at once but affects the list only on the next RefreshRadarData.
            if (_value)
            {
                this.radarSortType = RadarSortType.Native;
                LocalSave.SetInt("SlgRadarSortType", (int)this.radarSortType);
            }
        }

        private void _onClickSortInverted(bool _value)
        {
            if (_value)
            {
                this.radarSortType = RadarSortType.Inverted;
                LocalSave.SetInt("SlgRadarSortType", (int)this.radarSortType);
            }
        }

        private void _onClickShowAllMonster(bool _value)
        {
            // The all toggle's state is copied to every child only when isClickAll is set; either
            // way, the flag is reset to true for the next user click.
            if (this.isClickAll)
            {
                for (int i = 0; i < wnd.tgShowOtherMonster.Count; i++)
                {
                    wnd.tgShowOtherMonster[i].isOn = this.wnd.tgShowAllMonster.isOn;
                }
            }
            this.isClickAll = true;
        }

        private void _onClickShowAllResource(bool _value)
        {
            // Same scheme as the monster version, applied to the resource group.
            if (this.isClickAll)
            {
                for (int i = 0; i < wnd.tgShowOtherResource.Count; i++)
                {
                    wnd.tgShowOtherResource[i].isOn = this.wnd.tgShowAllResource.isOn;
                }
            }
            this.isClickAll = true;
        }

        private void _onClickMonsterCondition(bool _value)
        {
            // A child turning off forces its all toggle off. If the all toggle was on, isClickAll
            // becomes false, so its handler skips the cascade and the other children keep their
            // state. If it was already off, Toggle fires no event and isClickAll stays true.
            if (!_value)
            {
                this.isClickAll = !this.wnd.tgShowAllMonster.isOn;
                this.wnd.tgShowAllMonster.isOn = false;
            }
            else
            {
                // A child turning on scans every active child, and if none of them is off, the all
                // toggle is turned on without cascading. Inactive children are ignored in this
                // check.
                int i = 0;
                for (; i < wnd.tgShowOtherMonster.Count; i++)
                {
                    if(((UnityEngine.EventSystems.UIBehaviour)this.wnd.tgShowOtherMonster[i]).IsActive() && !wnd.tgShowOtherMonster[i].isOn)
                    {
                        break;
                    }
                }
                if (i >= wnd.tgShowOtherMonster.Count)
                {
                    this.isClickAll = false;
                    this.wnd.tgShowAllMonster.isOn = true;
                }
            }
        }

        private void _onClickResourceCondition(bool _value)
        {
            // Mirrors _onClickMonsterCondition for the resource toggles and their all toggle.
            if (!_value)
            {
                this.isClickAll = !this.wnd.tgShowAllResource.isOn;
                this.wnd.tgShowAllResource.isOn = false;
            }
            else
            {
                int i = 0;
                for (; i < wnd.tgShowOtherResource.Count; i++)
                {
                    if (((UnityEngine.EventSystems.UIBehaviour)this.wnd.tgShowOtherResource[i]).IsActive() && !wnd.tgShowOtherResource[i].isOn)
                    {
                        break;
                    }
                }
                if (i >= wnd.tgShowOtherResource.Count)
                {
                    this.isClickAll = false;
                    this.wnd.tgShowAllResource.isOn = true;
                }
            }
        }

        private void _onClickTgPlayerButton(bool _value)
        {
            // Acts only when the toggle is switched on; the search type decides which settings
            // panel shows and what the grid lists.
            if (_value)
            {
                this.radarSearchType = RadarSearchType.Player;
                this.RefreshSetting();
                this.RefreshRadarData();
            }
        }

        private void _onClickTgMonsterButton(bool _value)
        {
            if (_value)
            {
                this.radarSearchType = RadarSearchType.Monster;
                this.RefreshSetting();
                this.RefreshRadarData();
            }
        }

        private void _onClickTgResourceButton(bool _value)
        {
            if (_value)
            {
                this.radarSearchType = RadarSearchType.Resource;
                this.RefreshSetting();
                this.RefreshRadarData();
            }
        }

        private void RefreshSetting()
        {
            // Everything is hidden first. Monster and Resource then show the sort button and their
            // own filter panel, while Player shows none.
            this.wnd.btnSortSetting.SetActive(false);
            this.wnd.MonsterSetting.SetActive(false);
            this.wnd.ResourceSetting.SetActive(false);

            switch (this.radarSearchType)
            {
                case RadarSearchType.Monster:
                    this.wnd.btnSortSetting.SetActive(true);
                    this.wnd.MonsterSetting.SetActive(true);
                    break;
                case RadarSearchType.Resource:
                    this.wnd.btnSortSetting.SetActive(true);
                    this.wnd.ResourceSetting.SetActive(true);
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void UpdatePlayerVIPLevelUp(object _objs)
        {
            // The tip text takes the current search radius from WorldMapResource.
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.lblTip, SLGLanguageSqlite.instance.getLanguage("RadarRadiusTip", SLGGame.Singleton<WorldMapResource>.instance.SearchRadius));
        }

		public void OpenWindow ()
		{
            // showWnd is handed to SendLoadWorldCity as the callback rather than called here, so
            // showing the window is left to the load request for the current search radius.
            SLGGame.Singleton<WorldMapMgr>.instance.SendLoadWorldCity(SLGGame.Singleton<WorldMapResource>.instance.SearchRadius, this.showWnd, true);
		}
    }
}
