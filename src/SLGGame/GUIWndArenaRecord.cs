/*
 * Pop-up window that lists arena battle records in a grid. The grid wrapper is built at init and
 * follows the window's show, hide, reset and discard. Each time the window is shown the grid
 * reloads ArenaMgr.instance.RecordList, so the records are current as of opening.
 */
using GarvaFen;
using GC2GS;
using UnityEngine;
namespace SLGGame
{
    public partial class GUIWndArenaRecord : SLGBasicUIWnd<GUIWndArenaRecord, GUIMonoArenaRecord>
    {
        public GUIWndArenaRecord() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        #region SLGBasicWindow implement
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoArenaRecord.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoArenaRecord.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onDiscard()
        {
            // The grid is discarded and set to null so that later hooks skip it through their null
            // checks.
            if (recordGrid != null)
            {
                recordGrid.discard();
            }
            recordGrid = null;
        }

        protected override void _onHideWnd()
        {
            if (recordGrid != null)
            {
                recordGrid.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (recordGrid != null)
            {
                recordGrid.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            if (recordGrid != null)
            {
                recordGrid.showWnd();
                // The grid is shown before its data is set, and RefreshListData scrolls it back to
                // the top.
                recordGrid.RefreshListData(ArenaMgr.instance.RecordList);
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            // Created after the close button is wired; until this runs, the show, hide and reset
            // hooks do nothing.
            recordGrid = new GUIWndArenaRecordGrid(wnd.recordGrid);
        }
        #endregion

        #region UI 事件
        private void OnClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }
        #endregion
    }
}
