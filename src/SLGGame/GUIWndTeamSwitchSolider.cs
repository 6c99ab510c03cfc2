/*
 * A window on the ADDITION layer that shows a team number. ShowWin stores the team id before
 * showing, and _onShowWnd prints that stored id as one-based. The close button only hides the
 * window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Switching a team's troops between its heroes, opened from team allocation on a team.
    /// </summary>
    public class GUIWndTeamSwitchSolider : SLGBasicUIWnd<GUIWndTeamSwitchSolider, GUIMonoTeamSwitchSolider>
    {
        public GUIWndTeamSwitchSolider()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamSwitchSolider.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTeamSwitchSolider.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        /// <summary>
        /// Set by ShowWin before showWnd, because _onShowWnd reads it when the window appears.
        /// </summary>
        private int _m_iTeamId;

        protected override void _onShowWnd()
        {
            // One-based display, so id 2 shows "3".
            ALUGUICommon.setLabelTxt(wnd.txtTeam, _m_iTeamId + 1);
        }

        public void ShowWin(int _teamId)
        {
            _m_iTeamId = _teamId;
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
