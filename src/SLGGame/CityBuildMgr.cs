using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The buildings of the main city as shown: selecting one, moving the selected one by drag
    /// and placing or cancelling the move.
    /// </summary>
    public class CityBuildMgr : Singleton<CityBuildMgr>
    {
        public CityBuildingFactory buildingFactory = new CityBuildingFactory();
        /// <summary>Set while the tutorial requires a building to be moved.</summary>
        public bool mustMove;

        private Vector3 _m_vMoveFrom;
        private Vector2 _m_vDragBegin;

        public CityBuildingState CurrentState { get; private set; }
        public CityBuildingView CurrentBuildingView { get; private set; }

        public BaseBuildingModel CurrentBuildingInfo
        {
            get { return null == CurrentBuildingView ? null : CurrentBuildingView.model; }
        }

        public int CastleLevel
        {
            get { return Singleton<CityBuildModel>.instance.GetBuildingLevel(SLGGame.RefData.EnumBuildingType.Castle); }
        }

        /// <summary>Shows the buildings of the city under its root, and the monsters on its grounds waiting for their boss.</summary>
        public void InitBuilding()
        {
            buildingFactory.Clear();
            Transform root = WCGGUISceneMain.instance.MainCityRoot.transform;
            foreach (BaseBuildingModel model in Singleton<CityBuildModel>.instance.buildingDic.Values)
            {
                buildingFactory.CreateBuildingView(model, root);
            }
            Singleton<CityPatrolActorMgr>.instance.CreateMonsters(root);
            CurrentState = CityBuildingState.None;
        }

        public void Release()
        {
            buildingFactory.Clear();
            Singleton<CityPatrolActorMgr>.instance.Release();
            CurrentBuildingView = null;
            CurrentState = CityBuildingState.None;
        }

        public void OnClickBuilding(GameObject _go)
        {
            if (null == _go)
            {
                return;
            }
            CityBuildingView view = buildingFactory.GetBuildingViewById(_go.GetInstanceID());
            if (CurrentState == CityBuildingState.ReadyMove && view != CurrentBuildingView)
            {
                CancleBuilding(false);
            }
            CurrentBuildingView = view;
            if (null != view)
            {
                SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>.instance.showWnd();
            }
            else if (SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>.instance.isShow)
            {
                SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>.instance.hideWnd();
            }
        }

        /// <summary>A long press on the selected building makes it ready to move.</summary>
        public void OnContinuePressBuilding(GameObject _go)
        {
            if (null == _go || null == CurrentBuildingView || CurrentBuildingView.go != _go || CurrentState == CityBuildingState.ReadyMove)
            {
                return;
            }
            CurrentState = CityBuildingState.ReadyMove;
            _m_vMoveFrom = _go.transform.localPosition;
        }

        public void DragBuildingBegin(Vector2 _pos)
        {
            if (null == CurrentBuildingView)
            {
                return;
            }
            _m_vDragBegin = _pos;
            if (CurrentState != CityBuildingState.ReadyMove)
            {
                _m_vMoveFrom = CurrentBuildingView.go.transform.localPosition;
            }
            CurrentState = CityBuildingState.Move;
        }

        /// <summary>The building follows the drag (_delta: the world move since the drag began).</summary>
        public void DragBuilding(GameObject _go, Vector2 _pos, Vector3 _delta)
        {
            if (null == CurrentBuildingView || CurrentState != CityBuildingState.Move)
            {
                return;
            }
            CurrentBuildingView.go.transform.localPosition = _m_vMoveFrom + new Vector3(Mathf.Round(_delta.x), Mathf.Round(_delta.y), 0f);
        }

        /// <summary>Places the moved building where it stands (or puts it back, _cancel).</summary>
        public void ConfirmBuilding(bool _cancel)
        {
            if (null == CurrentBuildingView)
            {
                return;
            }
            if (_cancel)
            {
                CancleBuilding(false);
                return;
            }
            Vector3 pos = CurrentBuildingView.go.transform.localPosition;
            CurrentBuildingView.model.PosX = (int)pos.x;
            CurrentBuildingView.model.PosY = (int)pos.y;
            CurrentState = CityBuildingState.Fix;
            FixBuildingMsgModel msg = new FixBuildingMsgModel();
            msg.state = CityBuildingState.Move;
            SlgMsgSend.SendMsg(SlgMsgType.CITYBUILD_FIXBUILDING, msg);
            CurrentState = CityBuildingState.None;
        }

        /// <summary>Whether the last move left the building somewhere else.</summary>
        public bool BuilidingIsMove()
        {
            return null != CurrentBuildingView && CurrentBuildingView.go.transform.localPosition != _m_vMoveFrom;
        }

        /// <summary>Drops a move under way (the building goes back); _hideMenu also closes the building menu.</summary>
        public void CancleBuilding(bool _hideMenu = true)
        {
            if (null != CurrentBuildingView && (CurrentState == CityBuildingState.Move || CurrentState == CityBuildingState.ReadyMove))
            {
                CurrentBuildingView.go.transform.localPosition = _m_vMoveFrom;
            }
            CurrentState = CityBuildingState.None;
            if (_hideMenu && SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>.instance.isShow)
            {
                SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>.instance.hideWnd();
            }
        }
    }
}
