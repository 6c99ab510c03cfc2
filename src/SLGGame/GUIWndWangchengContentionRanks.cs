/*
 * A normal-layer window that shows a city's name. OpenWindow stores the city and then shows the
 * window, so that _onShowWnd can read it. The close button hides the window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The ranks of a royal city's contention, opened from the world map menu on that city.
    /// </summary>
    public class GUIWndWangchengContentionRanks : SLGBasicUIWnd<GUIWndWangchengContentionRanks, GUIMonoWangchengContentionRanks>
    {
        public GUIWndWangchengContentionRanks()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoWangchengContentionRanks.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoWangchengContentionRanks.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        /// <summary>
        /// Set by OpenWindow before showWnd; it may be null.
        /// </summary>
        private WorldCityInfo _m_vCityInfo;

        protected override void _onShowWnd()
        {
            // A null city shows an empty name; otherwise the city's reference name key is looked
            // up in the language table.
            ALUGUICommon.setLabelTxt(wnd.txtCityName, null == _m_vCityInfo ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(_m_vCityInfo.refData.Name));
        }

        public void OpenWindow(WorldCityInfo _cityInfo)
        {
            _m_vCityInfo = _cityInfo;
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
