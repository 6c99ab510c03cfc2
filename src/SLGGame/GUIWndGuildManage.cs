/*
 * Drives the guild management panel on the addition layer. Its buttons open other singleton
 * windows for renaming, changing the code, flag or language, and editing announcements, and a
 * toggle switches the guild's apply mode. On show, the toggle and the two mode panels are set from
 * GuildMgr's current guildInfo. When the toggle changes, the new mode is sent through GuildMgr and
 * the panels follow at once, without waiting for a reply. goApply and goFree are always set
 * opposite each other by setGameObjEnable.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndGuildManage : SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>
    {  
        public GUIWndGuildManage():base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoGuildManage.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoGuildManage.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }



        protected override void _onWndInitDone()
        {
            // Without a mono view there is nothing to bind, so init stops before wiring any button
            // or hiding either panel.
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickBtnClose);
            ALUGUICommon.combineBtnClick(wnd.btnChangeName, OnClickBtnChangeName);
            ALUGUICommon.combineBtnClick(wnd.btnChangeCode, OnClickBtnChangeCode);
            ALUGUICommon.combineBtnClick(wnd.btnChangeFlag, OnClickBtnChangeFlag);
            ALUGUICommon.combineBtnClick(wnd.btnChangeLanguage, OnClickBtnChangeLanguage);
            ALUGUICommon.combineBtnClick(wnd.btnChangePublicRep, OnClickBtnChangePublicRep);
            ALUGUICommon.combineBtnClick(wnd.btnChangeInternalRep, OnClickBtnChangeInternalRep);
            ALUGUICommon.combineBtnClick(wnd.btnChangeServer, OnClickBtnChangeServer);
            wnd.tgMode.onValueChanged.AddListener(delegate(bool value){
                OnToggleClick(value);
            });

            // Both mode panels start hidden; _onShowWnd shows exactly one of them once the guild's
            // mode is read.
            ALUGUICommon.setGameObjDisable(wnd.goApply);
            ALUGUICommon.setGameObjDisable(wnd.goFree);
        }

        protected override void _onShowWnd()
        {
            // isOn is true only for GuildApplyMode.Free. Unity raises onValueChanged when isOn
            // actually changes, so this assignment can also run OnToggleClick.
            wnd.tgMode.isOn = Singleton<GuildMgr>.instance.guildInfo.applyMode == GuildApplyMode.Free;
            setGameObjEnable(Singleton<GuildMgr>.instance.guildInfo.applyMode == GuildApplyMode.Free);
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

        private void OnClickBtnClose(GameObject _go)
        {
            hideWnd();
        }


        private void OnClickBtnChangeName(GameObject _go)
        {
            // One text-input window serves both the name and the code change; the CreateNameType
            // argument selects which field it edits.
            SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput>.instance.OpenGeneralInput(CreateNameType.GuildName, null);
        }


        private void OnClickBtnChangeCode(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput>.instance.OpenGeneralInput(CreateNameType.GuildCode, null);
        }

        private void OnClickBtnChangeFlag(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildFlag, GUIMonoGuildFlag>.instance.OpenFlagWnd();
        }

        private void OnClickBtnChangeLanguage(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildLanguageSelection, GUIMonoGuildLanguageSelection>.instance.showWnd();
        }

        private void OnClickBtnChangePublicRep(GameObject _go)
        {
            // The base info window is first opened with the current guild and member data, and
            // only then asked to open its announcement editor.
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenGuildMemberWnd(Singleton<GuildMgr>.instance.guildInfo,
                                                                                                Singleton<GuildMgr>.instance.memberInfo,true);
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenEditAnn();
        }

        private void OnClickBtnChangeInternalRep(GameObject _go)
        {
            // Shows the main guild window first, then opens the announcement editor on its
            // WndSubGuildInfo sub-window.
            SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.showWnd();
            SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubGuildInfo.OpenEditAnn();
        }

        private void OnClickBtnChangeServer(GameObject _go)
        {
        }

        private void OnToggleClick(bool _value)
        {
            // Turning the toggle on sends 0 and shows goFree; turning it off sends 1 and shows
            // goApply. This matches how _onShowWnd derives the toggle state from applyMode.
            if (_value) 
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_016_GuildApplyModeUpdate(0);
                setGameObjEnable(true);
            }
            else
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_016_GuildApplyModeUpdate(1);
                setGameObjEnable(false);
            }
        }

        /// <summary>
        /// One flag drives both panels in opposite directions: true shows goFree and hides goApply,
        /// and false does the reverse.
        /// </summary>
        private void setGameObjEnable(bool _isEnable)
        {
            ALUGUICommon.setGameObjEnable(wnd.goApply, !_isEnable);
            ALUGUICommon.setGameObjEnable(wnd.goFree, _isEnable);
        }

		public void OpenManageWnd()
		{
            showWnd();
		}
    }
}
