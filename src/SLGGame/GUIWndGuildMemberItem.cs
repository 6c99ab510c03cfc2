/*
 * Shows one guild member as a grid row. SetBaseMemberInfo stores the member in info and writes the
 * city position, offline time, level, name and power. Clicking the position asks for confirmation
 * before moving the world map to that city. Hiding or resetting the row blanks every label and
 * hides the job, contribution and button areas, which this fill never shows.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


namespace SLGGame
{
    public partial class GUIWndGuildMemberItem : _ATALUGUIBasicGridItemWnd<GUIMonoGuildMemberItem>
    {
        public GUIWndGuildMemberItem(GUIMonoGuildMemberItem _wnd) : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnCityPos, OnClickCityPos);
            _onBtnEventInit();
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {
            // The row is cleared on hide as well as on reset, so a reused row never shows the
            // previous member.
            Clear();
        }

        protected override void _onReset()
        {
            Clear();
        }

        protected override void _onDiscard()
        {
            
        }


        public void SetBaseMemberInfo(GuildMemberBasicInfo _info)
        {
            info = _info;
            // The server prefix appears only when showServer is on. With serverId 3, x 120 and y
            // 45 the text is "k:3,x:120,y:45"; with the setting off it is "x:120,y:45".
            string serverIdStr = Singleton<SettingMgr>.instance.showServer ? StringUtil.StringBuild("k:" , _info.serverId , ",") : string.Empty;
            ALUGUICommon.setLabelTxt(wnd.txtCityPos, StringUtil.StringBuild(serverIdStr,"x:", _info.cityPosX, ",y:", _info.cityPosY));
            ALUGUICommon.setLabelTxt(wnd.txtlastOnlineTime, TimeUtil.GetOfflineTime(_info.lastOnlineTime));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _info.level));
            ALUGUICommon.setLabelTxt(wnd.txtName, _info.name);
            ALUGUICommon.setLabelTxt(wnd.txtPower, _info.fightPoewr);

        }

        private void OnClickCityPos(GameObject _go)
        {
            Debug.LogError("TODO:前往不同服务器城市判断");
            // Name and coordinates are read from the stored info at click time, so
            // SetBaseMemberInfo must have run first. On confirm, the guild window is hidden before
            // the map moves to the city coordinates.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", StringUtil.StringBuild(info.name, "(", info.cityPosX, ", ", info.cityPosY, ")")),
                ()=> {
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.hideWnd();
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(info.cityPosX, info.cityPosY), false,true, false);}, null, true);
        }

        /// <summary>
        /// This also hides the job, contribution and button objects, which SetBaseMemberInfo does
        /// not turn back on.
        /// </summary>
        private void Clear()
        {
            ALUGUICommon.setLabelTxt(wnd.txtCityPos, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtContribution, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildJob, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtlastOnlineTime, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtLevel, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtName, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtPower, string.Empty);
            ALUGUICommon.setGameObjDisable(wnd.txtGuildJob.gameObject);
            ALUGUICommon.setGameObjDisable(wnd.txtContribution.gameObject);
            ALUGUICommon.setGameObjDisable(wnd.goBtn);
        }

        protected virtual void _onBtnEventInit()
        {

        }
    }
}
