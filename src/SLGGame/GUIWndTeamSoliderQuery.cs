/*
 * A window on the ADDITION layer, built from GUIMonoTeamSoliderQuery's prefab path and object
 * name. It is shown through ShowWnd with no argument, and its close button simply hides it again,
 * with no other state kept.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The troops the player holds, opened from team allocation.
    /// </summary>
    public class GUIWndTeamSoliderQuery : SLGBasicUIWnd<GUIWndTeamSoliderQuery, GUIMonoTeamSoliderQuery>
    {
        public GUIWndTeamSoliderQuery()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamSoliderQuery.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTeamSoliderQuery.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        public void ShowWnd()
        {
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
