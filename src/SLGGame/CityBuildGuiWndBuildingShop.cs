/*
 * Remembers the building table id given to OpenWnd(int) and, when the window shows, writes that
 * building's name into txtName. The close button runs OnReturn. The id persists between openings,
 * so a plain OpenWnd shows the name from the last OpenWnd(int) call.
 */
using SLGGame.RefData;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The city's building shop, opened over the current window at the building a task or a locked
    /// function points to.
    /// </summary>
    public class CityBuildGuiWndBuildingShop : SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>
    {
        /// <summary>
        /// Building table id from OpenWnd(int); it stays 0 until then, which gives an empty name.
        /// </summary>
        private int _m_iBuildingRefId;

        public CityBuildGuiWndBuildingShop()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return CityBuildGuiMonoBuildingShop.assetPath; } }
        protected override string _monoObjName { get { return CityBuildGuiMonoBuildingShop.objName; } }

        protected override void _onShowWnd()
        {
            // An id of 0 or below skips the table lookup and clears the label. A positive id is
            // looked up with BuildingInfosByKey, and its BuildingName is passed through
            // SLGLanguageSqlite.
            ALUGUICommon.setLabelTxt(wnd.txtName, _m_iBuildingRefId <= 0 ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(BuildingInfoTable.BuildingInfosByKey(_m_iBuildingRefId).BuildingName));
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
        }

        public void OpenWnd(int _buildingRefId)
        {
            // The id is stored before the base OpenWnd runs.
            _m_iBuildingRefId = _buildingRefId;
            OpenWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            OnReturn();
        }
    }
}
