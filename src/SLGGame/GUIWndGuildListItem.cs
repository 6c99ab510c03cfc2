/*
 * Fills one grid row of a guild list from a GuildInfo. At init it builds a guild flag sub-window
 * when the prefab has a flag slot. SetGuildInfo then writes the tag and name, members against the
 * level cap, language, power, occupied city and level. Message hooks are registered on show and
 * removed on hide; they and the button hook are empty virtual methods here, left for derived or
 * partial code to fill.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


namespace SLGGame
{
    public partial class GUIWndGuildListItem : _ATALUGUIBasicGridItemWnd<GUIMonoGuildListItem>
    {
        public GUIWndGuildListItem(GUIMonoGuildListItem _wnd) : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            // A prefab without a flag slot leaves wndFlag null, and SetGuildInfo then skips the
            // flag.
            if (null != wnd.monoFlag) 
            {
                wndFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
            }

            _onBtnEventInit();
        }

        protected override void _onShowWnd()
        {
            _onInitRegisterMsg();
        }

        protected override void _onHideWnd()
        {
            _onInitUnregisterMsg();
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        public void SetGuildInfo(GuildInfo _info)
        {
            // Clearing first means a recycled row never keeps text from the guild it showed
            // before. Every action button is left hidden by this path, and SetGuildInfo never
            // re-enables one.
            Clear();
            if (null != wndFlag)
                wndFlag.SetGuildFlag(_info.flagInfo);
            // The tag goes in brackets before the name: guildCode "ABC" and guildName "Wolves"
            // give "[ABC]Wolves".
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, StringUtil.StringBuild("[", _info.guildCode, "]", _info.guildName));
            // The cap comes from the guild level table row for guildLevel: 12 members at a level
            // whose Member is 30 gives "12/30".
            ALUGUICommon.setLabelTxt(wnd.txtGuildMembers, StringUtil.StringBuild(_info.guildMember, "/", RefData.GuildLevelTable.GuildLevelsByKey(_info.guildLevel).Member));
            // guildLang is passed as a language key, so the label shows the looked-up text rather
            // than the raw value.
            ALUGUICommon.setLabelTxt(wnd.txtGuildLanguage, SLGLanguageSqlite.instance.getLanguage(_info.guildLang));
            ALUGUICommon.setLabelTxt(wnd.txtGuildPower, _info.guildFightPower);
            ALUGUICommon.setLabelTxt(wnd.txtGuildOccupyCity, _info.occupyCity);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLevel, StringUtil.StringBuild("Lv.", _info.guildLevel));
        }

        /// <summary>
        /// Besides blanking text, this hides the validity-period label and all six action buttons.
        /// txtGuildLanguage is not blanked here because SetGuildInfo always overwrites it.
        /// </summary>
        private void Clear()
        {
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLevel, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildMembers, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildPower, string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtGuildOccupyCity, string.Empty);
			ALUGUICommon.setLabelTxt(wnd.txtValidtyPeriod, string.Empty);
            ALUGUICommon.setGameObjDisable(wnd.txtValidtyPeriod.gameObject);
            ALUGUICommon.setGameObjDisable(wnd.btnApply);
            ALUGUICommon.setGameObjDisable(wnd.btnApplyed);
            ALUGUICommon.setGameObjDisable(wnd.btnCancelApp);
            ALUGUICommon.setGameObjDisable(wnd.btnJoin);
            ALUGUICommon.setGameObjDisable(wnd.btnAccept);
            ALUGUICommon.setGameObjDisable(wnd.btnReject);

        }

        protected virtual void _onBtnEventInit()
        {
            
        }

        protected virtual void _onInitRegisterMsg()
        {
            
        }

        protected virtual void _onInitUnregisterMsg()
        {
            
        }


    }
}
