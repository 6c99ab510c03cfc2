using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The settings window, opened from the main window.
    /// </summary>
    public class GUIWndSetUp : SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>
    {
        public GUIWndSetUp()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSetUp.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSetUp.objName; }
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
