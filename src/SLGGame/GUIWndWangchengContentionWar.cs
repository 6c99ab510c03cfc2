/*
 * A normal-layer window built from GUIMonoWangchengContentionWar's prefab path and object name. It
 * holds no state of its own: OpenWindow shows it with no argument, and the close button hides it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The royal city contention war, opened from the main window's capital button.
    /// </summary>
    public class GUIWndWangchengContentionWar : SLGBasicUIWnd<GUIWndWangchengContentionWar, GUIMonoWangchengContentionWar>
    {
        public GUIWndWangchengContentionWar()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoWangchengContentionWar.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoWangchengContentionWar.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        public void OpenWindow()
        {
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
