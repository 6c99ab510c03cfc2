/*
 * Tells the player their city is being scouted, in an addition-layer window that shows how many
 * entries are in InsightEyeMgr's spied list. The close button hides it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The warning that the player's city is being scouted, with how many scouts look at it.
    /// </summary>
    public class GUIWndMagicEyeScoutShow : SLGBasicUIWnd<GUIWndMagicEyeScoutShow, GUIMonoMagicEyeScoutShow>
    {
        public GUIWndMagicEyeScoutShow()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoMagicEyeScoutShow.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMagicEyeScoutShow.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            // The count is read only when the window shows, so it does not change while the window
            // stays open.
            ALUGUICommon.setLabelTxt(wnd.txtCount, Singleton<InsightEyeMgr>.instance.SpiedInfoList.Count);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
