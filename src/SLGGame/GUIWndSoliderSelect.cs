/*
 * A popup on the addition layer that shows one troop's name and count for a hero. ShowWnd stores
 * the hero, troop ID and count before calling showWnd, because _onShowWnd reads those fields.
 * HeroID stays readable while the popup is open.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Choosing a hero's troop kind in team allocation: opens on the hero's troop and its count.
    /// </summary>
    public class GUIWndSoliderSelect : SLGBasicUIWnd<GUIWndSoliderSelect, GUIMonoSoliderSelect>
    {
        public GUIWndSoliderSelect()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSoliderSelect.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSoliderSelect.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        private int _m_iSoliderId;
        private int _m_iTroop;

        public int HeroID { get; private set; }

        protected override void _onShowWnd()
        {
            // The troop ID is looked up in ActorTable, and its name key is translated through the
            // language database.
            ALUGUICommon.setLabelTxt(wnd.txtSolider, SLGLanguageSqlite.instance.GetLanguage(RefData.ActorTable.ActorsByKey(_m_iSoliderId).Name));
            ALUGUICommon.setLabelTxt(wnd.txtNum, _m_iTroop);
        }

        public void ShowWnd(int _heroId, int _soliderId, int _troop)
        {
            // All three values must be stored before showWnd, or the labels show the previous
            // opening's data.
            HeroID = _heroId;
            _m_iSoliderId = _soliderId;
            _m_iTroop = _troop;
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
