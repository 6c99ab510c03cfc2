/*
 * Shows a team's siege apparatus slot. InitInfo marks the slot empty for ordnance ID 0; otherwise
 * it shows the apparatus name from ArmyApparatusTable, translated through the language database.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The siege apparatus slot of a team in the expedition window.
    /// </summary>
    public class GUIWndTeamDetailSiegeItem : _ATALBasicUISubWnd<GUIMonoTeamDetailSiegeItem>
    {
        public GUIWndTeamDetailSiegeItem(GUIMonoTeamDetailSiegeItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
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

        public void InitInfo(int _ordnanceId, int _teamId)
        {
            ALUGUICommon.setGameObjEnable(wnd.goEmpty, _ordnanceId == 0);
            // The table is only consulted for a nonzero ID; 0 blanks the label.
            ALUGUICommon.setLabelTxt(wnd.txtName, _ordnanceId == 0 ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(ArmyApparatusTable.ArmyApparatussByKey(_ordnanceId).Appname));
        }
    }
}
