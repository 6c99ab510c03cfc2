/*
 * A normal-layer window whose only wired control is the close button, which hides it. Its asset
 * path and object name come from the matching mono class, so renaming the prefab only touches that
 * class.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The records of who scouted the player's city; a battle report closes it.
    /// </summary>
    public class GUIWndSpiedOnRecord : SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>
    {
        public GUIWndSpiedOnRecord()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSpiedOnRecord.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSpiedOnRecord.objName; }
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
