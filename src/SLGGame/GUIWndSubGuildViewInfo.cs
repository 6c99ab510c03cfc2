/*
 * Shows an action panel for one guild member, opened with either basic info only or full member
 * info. The basic overload clears memberInfo and hides the job change, kickout and assist defense
 * buttons. The full overload shows job change and kickout depending on how the viewer's job value
 * compares with the target's. Send mail uses memberInfo if set and otherwise basicInfo, while job
 * change and kickout use memberInfo.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using UnityEngine;

    public partial class GUIWndSubGuildViewInfo : _ATALBasicUISubWnd<GUIMonoSubGuildViewInfo>
    {
        public GUIWndSubGuildViewInfo(GUIMonoSubGuildViewInfo _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            // Dropping both references stops a discarded panel from holding member data.
            this.basicInfo = null;
            this.memberInfo = null;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(this.wnd.btnClose, new Action<GameObject>(this.OnClickClose));
            ALUGUICommon.combineBtnClick(this.wnd.btnViewInfo, new Action<GameObject>(this.OnClickViewInfo));
            ALUGUICommon.combineBtnClick(this.wnd.btnSendMail, new Action<GameObject>(this.OnClickSendMail));
            ALUGUICommon.combineBtnClick(this.wnd.btnJobChange, new Action<GameObject>(this.OnClickJobChange));
            ALUGUICommon.combineBtnClick(this.wnd.btnKickoutGuild, new Action<GameObject>(this.OnClickKickoutGuild));
        }

        public void OnClickClose(GameObject _go)
        {
            // Closes through the guild window's WndSubViewInfo reference rather than calling
            // hideWnd on this instance directly.
            SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubViewInfo.hideWnd();
        }

        public void OnClickJobChange(GameObject _go)
        {
            // Passes memberInfo, which only the GuildMemberInfo overload of OpenViewInfo sets.
            SLGBasicUIWnd<GUIWndGuildJobSet, GUIMonoGuildJobSet>.instance.OpenGuildJobSet(this.memberInfo);
            this.hideWnd();
        }

        public void OnClickKickoutGuild(GameObject _go)
        {
            // The kick request is sent only from the confirm callback, and that callback reads
            // this.memberInfo when the user confirms, not when the button was clicked.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildKickOutConfirm"), this.memberInfo.name), delegate {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_032_GuildPresidentKick(this.memberInfo.uid);
            }, null, true);
            this.hideWnd();
        }

        public void OnClickSendMail(GameObject _go)
        {
            // memberInfo takes precedence because the GuildMemberInfo overload leaves basicInfo as
            // it was, and a GuildMemberInfo is accepted here as a GuildMemberBasicInfo.
            GuildMemberBasicInfo _target = this.memberInfo ?? this.basicInfo;
            // The panel is hidden before the mail editor opens, with the target already captured
            // in _target.
            this.hideWnd();
            SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow(_target.name, _target.uid, 0);
        }

        public void OnClickViewInfo(GameObject _go)
        {
        }

        public void OpenViewInfo(GuildMemberBasicInfo _info)
        {
            this.basicInfo = _info;
            // Clearing memberInfo keeps send mail from picking up a member viewed earlier.
            this.memberInfo = null;
            ALUGUICommon.setGameObjDisable(this.wnd.btnAssistDefense);
            ALUGUICommon.setGameObjDisable(this.wnd.btnJobChange);
            ALUGUICommon.setGameObjDisable(this.wnd.btnKickoutGuild);
            this.showWnd();
        }

        public void OpenViewInfo(GuildMemberInfo _info)
        {
            this.memberInfo = _info;
            // Visible only when the viewer's job value is below the target's and is at most 1. For
            // example, viewer 1 and target 3 shows the button, viewer 2 hides it whatever the
            // target is, and equal values hide it.
            ALUGUICommon.setGameObjEnable(this.wnd.btnJobChange, (((int) Singleton<GuildMgr>.instance.memberInfo.guildJob) < ((int) _info.guildJob)) && (((int) Singleton<GuildMgr>.instance.memberInfo.guildJob) <= 1));
            ALUGUICommon.setGameObjEnable(this.wnd.btnKickoutGuild, (((int) Singleton<GuildMgr>.instance.memberInfo.guildJob) < ((int) _info.guildJob)) && (((int) Singleton<GuildMgr>.instance.memberInfo.guildJob) <= 1));
            this.showWnd();
        }
    }
}
