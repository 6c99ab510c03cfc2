/*
 * A sub-window for one arena team entry that shows a team label and its fighting power; its
 * lifecycle hooks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndArenaTeamItem: _ATALBasicUISubWnd<GUIMonoArenaTeamItem>
    {
        public GUIWndArenaTeamItem(GUIMonoArenaTeamItem _wnd):base(_wnd)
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

        protected override void _onDiscard()
        {
            
        }

        protected override void _onReset()
        {
            
        }

        public void InitInfo(TeamType _type, BattleTeamInfo _info)
        {
            string str;
            // ArenaAttack uses the "$ArenaTeamEdit3" text; every other team type falls through to
            // "$ArenaTeamEdit4".
            if(_type == TeamType.ArenaAttack)
            {
                str = SLGLanguageSqlite.instance.getLanguage("$ArenaTeamEdit3");
            }
            else
            {
                str = SLGLanguageSqlite.instance.getLanguage("$ArenaTeamEdit4");
            }

            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTeamNum, str);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPowerNum, _info.FightingPower);
        }

        /// <summary>
        /// Updates only the power text and leaves the team label as InitInfo set it.
        /// </summary>
        public void RefreshPower(long _power)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPowerNum, _power);
        }

    }




}
