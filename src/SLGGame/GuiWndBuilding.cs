using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A city building's upgrade window (the tutorials name it for the building upgrade view).
    /// </summary>
    public class GuiWndBuilding : SLGBasicUIWnd<GuiWndBuilding, GuiMonoBuilding>
    {
        public GuiWndBuilding()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GuiMonoBuilding.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoBuilding.objName; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
        }
    }
}
