using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The team dispatch window, opened from the main window once the march list is fresh.
    /// </summary>
    public class GUIWndTeamArrange : SLGBasicUIWnd<GUIWndTeamArrange, GUIMonoTeamArrange>
    {
        public GUIWndTeamArrange()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamArrange.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTeamArrange.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
