using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Team editing. ShowWin opens it on a team; _callBack gets the team shown when it closes. DragHeroID and DragRefresh are the hero being dragged between slots.
    /// While it is shown the main scene is in its team view; the allocate button opens the team's troop allocation.
    /// </summary>
    public class GUIWndTeamEdit : SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>
    {
        public GUIWndTeamEdit()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamEdit.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTeamEdit.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnAllocate, (GameObject _go) => SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.ShowWnd(_m_iTeamId));
        }

        private int _m_iTeamId;
        private SLGUIViewType _m_eBackView = SLGUIViewType.MAINCITY;
        private System.Action<int> _m_dCallBack;

        public int DragHeroID;
        public bool DragRefresh;

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(wnd.txtTeam, _m_iTeamId + 1);
            if (WCGGUISceneMain.instance.isEntered && WCGGUISceneMain.instance.viewType != SLGUIViewType.TEAM)
            {
                _m_eBackView = WCGGUISceneMain.instance.viewType;
                WCGGUISceneMain.instance.enterScene(SLGUIViewType.TEAM, true);
            }
        }

        protected override void _onHideWnd()
        {
            if (WCGGUISceneMain.instance.isEntered && WCGGUISceneMain.instance.viewType == SLGUIViewType.TEAM)
            {
                WCGGUISceneMain.instance.enterScene(_m_eBackView, true);
            }
            System.Action<int> callBack = _m_dCallBack;
            _m_dCallBack = null;
            if (null != callBack)
            {
                callBack(_m_iTeamId);
            }
        }

        public void ShowWin(int _teamId, System.Action<int> _callBack)
        {
            _m_iTeamId = _teamId;
            _m_dCallBack = _callBack;
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
