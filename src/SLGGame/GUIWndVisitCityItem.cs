/*
 * Displays one row of the city list. SetData writes the city's level and name, its coordinates and
 * an achieving rate, and keeps the info for the go-to button. On confirm, the go-to button hides
 * the guild window and moves the world map to the city's position.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using UnityEngine;

    public partial class GUIWndVisitCityItem : _ATALUGUIBasicGridItemWnd<GUIMonoVisitCityItem>
    {
        public GUIWndVisitCityItem(GUIMonoVisitCityItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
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
            ALUGUICommon.combineBtnClick(base.wnd.btnGoto, new Action<GameObject>(this.OnClickCityGoto));
        }

        private void OnClickCityGoto(GameObject _go)
        {
            // Uses the info kept by the last non-null SetData, and the confirm text inserts the
            // localized city name.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", new object[] { SLGLanguageSqlite.instance.GetLanguage(this.info.refData.Name) }), delegate {
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.hideWnd(null);
                // PosX and PosY are cast to float to build the Vector2 target.
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2((float) this.info.refData.PosX, (float) this.info.refData.PosY), false, true, false, 1);
            }, null, true);
        }

        public void SetData(WorldCityInfo _info)
        {
            // Null input leaves both the row's text and the stored info unchanged.
            if (_info != null)
            {
                this.info = _info;
                // For example, level 3 gives "Lv.3 " followed by the localized city name.
                ALUGUICommon.setLabelTxt(base.wnd.txtCityName, StringUtil.StringBuild(new object[] { "Lv.", _info.level, " ", SLGLanguageSqlite.instance.GetLanguage(_info.refData.Name) }));
                ALUGUICommon.setLabelTxt(base.wnd.txtCityPos, StringUtil.StringBuild(new object[] { "x:", _info.refData.PosX, ",y:", _info.refData.PosY }));
                // The rate is VisitSeizePer times 100 only when the city's owner guild id equals
                // the player's guild id, and 0 otherwise; for example, 0.25 shows as 25%.
                float r = (_info.ownGuildId == Singleton<CharacterMgr>.instance.GuildId) ? (SLGGame.RefData.GeneralTable.Instance.VisitSeizePer * 100f) : 0f;
                ALUGUICommon.setLabelTxt(this.wnd.txtAchievingRate, StringUtil.StringBuild(new object[] { r, "%" }));
            }
        }
    }
}
