/*
 * A sub-window wrapping one GUIMonoTeamListItem that shows a team number; its lifecycle hooks are
 * left empty, so RefreshInfo is its only behaviour.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One team tab of the expedition window.
    /// </summary>
    public class GUIWndTeamListItem : _ATALBasicUISubWnd<GUIMonoTeamListItem>
    {
        public GUIWndTeamListItem(GUIMonoTeamListItem _wnd)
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

        public GameObject go
        {
            get { return getGameObj(); }
        }

        /// <summary>
        /// Shows the zero-based id as one-based, so team 0 reads "1".
        /// </summary>
        public void RefreshInfo(int _teamId)
        {
            ALUGUICommon.setLabelTxt(wnd.txtTeam, _teamId + 1);
        }
    }
}
