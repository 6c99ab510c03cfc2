/*
 * Shows one hero slot of a team. InitInfo toggles the empty marker and fills the hero's translated
 * name and army size, or blanks both labels when the slot is empty.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One hero slot of a team in the expedition window: the hero and the troops he leads.
    /// </summary>
    public class GUIWndTeamDetailItem : _ATALBasicUISubWnd<GUIMonoTeamDetailItem>
    {
        public GUIWndTeamDetailItem(GUIMonoTeamDetailItem _wnd)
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

        public void InitInfo(TeamHeroInfo _hero, int _teamId)
        {
            // A null hero and hero ID 0 both count as empty. The name lookup is then skipped, so
            // ActorTable is never queried for ID 0.
            bool empty = null == _hero || _hero.HeroID == 0;
            ALUGUICommon.setGameObjEnable(wnd.goEmpty, empty);
            ALUGUICommon.setLabelTxt(wnd.txtName, empty ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(_hero.HeroID).Name));
            // For a filled slot the army size is shown as a plain number.
            ALUGUICommon.setLabelTxt(wnd.txtArmy, empty ? string.Empty : _hero.ArmyQuanity.ToString());
        }
    }
}
