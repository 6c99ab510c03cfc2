/*
 * Shows one guild city row. SetData fills in the name, type, power, science bonus at the current
 * level and coordinates, then starts a per-second countdown if the city's state has time left. The
 * countdown lowers the remaining seconds stored on the city info object itself. The upgrade button
 * works only for the guild president: it records this city on the guild window and opens that
 * window's shared upgrade/give-up popup beside this row, and hiding the row closes the popup
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndGuildCityItem : _ATALBasicUISubWnd<GUIMonoGuildCityItem>
    {
        /// <summary>
        /// Null until SetData runs, and the click handlers and timer depend on it. After an upgrade
        /// click, the same object is also held by the guild window.
        /// </summary>
        GuildCityInfo info;

        public GUIWndGuildCityItem(GUIMonoGuildCityItem _wnd) : base(_wnd)
        {
            
        }

        #region _ATALBasicUISubWnd Override

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnGoCity, OnGoCity);
            ALUGUICommon.combineBtnClick(wnd.btnGoUpgrade, OnGoUpgrade);
            ALUGUICommon.setLabelTxt(wnd.txtCityStatus, string.Empty);
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {
            // Hiding stops the countdown and closes the shared popup, whichever row opened it.
            SlgMsgSend.UnregisterMsg( SlgMsgType.TimerInSecond, OnUpdateTime );
            ALUGUICommon.setGameObjDisable( SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp );
        }

        protected override void _onReset()
        {
     
        }

        protected override void _onDiscard()
        {
            
        }
        #endregion

        #region event
        // 前往城池
        void OnGoCity(GameObject _go)
        {
            Debug.LogError("TODO:前往不同服务器城市判断");
			SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", SLGLanguageSqlite.instance.GetLanguage(info.refData.Name)), () => {
				SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.hideWnd();
				Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(info.refData.PosX, info.refData.PosY));
            });
        }

        // 升级相关
        void OnGoUpgrade(GameObject _go)
        {
            bool isPresident = Singleton<GuildMgr>.instance.IsPresident();
            if (isPresident)
            {
                // Tells the popup's actions which city they apply to.
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubGuildCity.clickCityInfo = info;

                Singleton<ItemToolTips>.instance.ShowPopupWnd(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp.GetComponentInChildren<Image>().GetComponent<RectTransform>(), wnd.transform.GetComponent<RectTransform>(), UGUISide.Bottom, false);
                // Exactly one of give-up and cancel-give-up is shown, depending on whether the
                // city is already being abandoned.
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goGiveUp, !info.isAbandoning);
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goCancelGiveUp, info.isAbandoning);
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
			}
        }

        #endregion

        #region function

        public void SetData(GuildCityInfo _info)
        {
            if(null == _info)
            {
                return;
            }
            info = _info;
            ALUGUICommon.setLabelTxt(wnd.txtCityName, StringUtil.StringBuild("Lv.", _info.level, " ", SLGLanguageSqlite.instance.GetLanguage(_info.refData.Name)));
            // The city type becomes a language key, so type 2 gives "CityType_2".
            ALUGUICommon.setLabelTxt(wnd.txtCityType, SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("CityType_", _info.refData.CityType.ToString())));
            ALUGUICommon.setLabelTxt(wnd.txtCityPower, _info.refData.PowerValue);
            CityScienceTypeDoc scienceRef = CityScienceTypeDocTable.CityScienceTypeDocsByKey(info.refData.CityScience);
            // The science row depends on both the science type and the city level, so the bonus
            // text changes with upgrades.
            CityScienceDoc scienceInfo = CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(scienceRef.Id, info.level));
            string skillValue = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(scienceRef.ScienceIntroduce), "+", TransitionUtil.GetScienceDescValue(scienceInfo.ScienceValue, scienceInfo.SciencePlusType));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, skillValue);
            // The server prefix is added only when the setting is on, giving text such as
            // "k:12,x:100,y:200".
            string serverStr = Singleton<SettingMgr>.instance.showServer ? StringUtil.StringBuild("k:", _info.serverId, ","): string.Empty;
            ALUGUICommon.setLabelTxt(wnd.txtCityPos, StringUtil.StringBuild(serverStr, "x:", _info.refData.PosX, ",y:", _info.refData.PosY));
            SetCityStateTime();
			// The per-second timer is only registered while time remains. Calling SetData again on
			// the same row replaces any earlier registration.
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
			if (info.stateRemain > 0)
			{
				SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
			}
		}

        void OnUpdateTime(object _obj)
        {
			// Stops listening once time runs out, but still calls SetCityStateTime below, which
			// then clears the label.
			if (info.stateRemain <= 0)
			{
				SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
			}
            SetCityStateTime();
        }

        void SetCityStateTime()
        { 
            // Each call uses up one second before showing the time. If stateRemain is 3, SetData
            // shows 2, the next ticks show 1 and 0, and the tick after that unregisters and clears
            // the text.
            if(info.stateRemain > 0)
            {
                info.stateRemain--;
                // Abandoning overrides the normal label; otherwise the key is "GuildCity_"
                // followed by the state value.
                if (info.isAbandoning)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtCityStatus, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("GuildCity_Abandoning"), "(", TimeUtil.ConvertSecondsToFormatStringHMS(info.stateRemain), ")"));
                }
			    else
			    {
				    ALUGUICommon.setLabelTxt(wnd.txtCityStatus, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("GuildCity_" + info.state), "(", TimeUtil.ConvertSecondsToFormatStringHMS(info.stateRemain), ")"));
                }
			}
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtCityStatus, string.Empty);
            }
        }

        #endregion
    }
}
