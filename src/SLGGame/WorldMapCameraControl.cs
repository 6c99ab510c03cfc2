using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The world map camera: pans within the map's diamond, zooms, and hands taps on the ground to
    /// WorldMapMgr and drags and pinches over the open mini map to it.
    /// </summary>
    public class WorldMapCameraControl : _AWCGMapCameraControl
    {
        public static WorldMapCameraControl instance
        {
            get { return Singleton<WorldMapCameraControl>.instance; }
        }

        private List<Vector2> _m_lBound;
        private bool _m_bGround = true;
        private Vector2 _m_vLastMiniPos;

        /// <summary>Seconds a drag is measured over for its throw; 0 while a selection is moved.</summary>
        public float SetDragCalTime = 0.2f;
        /// <summary>True while the camera flies to a point picked on the mini map.</summary>
        public bool afterMiniMap;

        public OnWorldMapClickType OnMapClickType { get; set; }

        public Vector2 LastTouchPos
        {
            get { return _m_vLastMiniPos; }
        }

        public void setCameraMapInfo(Vector3 _focus, List<Vector2> _fourPoint)
        {
            _m_vFocus = _focus;
            _m_lBound = _fourPoint;
            OnMapClickType = OnWorldMapClickType.Normal;
        }

        public override void Clear()
        {
            base.Clear();
            afterMiniMap = false;
        }

        /// <summary>A press or drag begins; on the ground the tapped tile becomes WorldMapMgr's click position.</summary>
        public void RecordBegin(Vector2 _pos, bool _isGround)
        {
            _m_bGround = _isGround;
            _m_vLastMiniPos = _pos;
            if (!_isGround)
            {
                return;
            }
            _beginDrag(_pos);
            Camera cam = _camera;
            if (null != cam)
            {
                Vector3 world = cam.ScreenToWorldPoint(new Vector3(_pos.x, _pos.y, -cam.transform.position.z));
                Singleton<WorldMapMgr>.instance.SetClickPos(new Vector2(world.x, world.y));
            }
        }

        public new void ChangeMousePos(Vector2 _pos)
        {
            if (_m_bGround)
            {
                base.ChangeMousePos(_pos);
                return;
            }
            Vector2 delta = _pos - _m_vLastMiniPos;
            _m_vLastMiniPos = _pos;
            SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.RefreshMapDeltaPos(new Vector3(delta.x, delta.y, 0f));
        }

        /// <summary>Pinch over the mini map zooms the mini map.</summary>
        public void ScaleMiniMap(MouseOrTouch _touch1, MouseOrTouch _touch2)
        {
            float dis = Vector2.Distance(_touch1.pos, _touch2.pos);
            if (dis <= 0f)
            {
                return;
            }
            if (_m_fLastPinch > 0f)
            {
                SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.RefreshScale(dis / _m_fLastPinch);
            }
            _m_fLastPinch = dis;
        }

        /// <summary>A point kept inside the box of the map's four corners.</summary>
        public Vector2 CalculateDeltaPos(Vector2 _pos)
        {
            if (null == _m_lBound || _m_lBound.Count < 4)
            {
                return _pos;
            }
            float minX = Mathf.Min(_m_lBound[0].x, _m_lBound[1].x, _m_lBound[2].x, _m_lBound[3].x);
            float maxX = Mathf.Max(_m_lBound[0].x, _m_lBound[1].x, _m_lBound[2].x, _m_lBound[3].x);
            float minY = Mathf.Min(_m_lBound[0].y, _m_lBound[1].y, _m_lBound[2].y, _m_lBound[3].y);
            float maxY = Mathf.Max(_m_lBound[0].y, _m_lBound[1].y, _m_lBound[2].y, _m_lBound[3].y);
            return new Vector2(Mathf.Clamp(_pos.x, minX, maxX), Mathf.Clamp(_pos.y, minY, maxY));
        }

        protected override Vector2 _clamp(Vector2 _pos)
        {
            Vector2 focus = new Vector2(_m_vFocus.x, _m_vFocus.y);
            return CalculateDeltaPos(_pos - focus) + focus;
        }

        protected override void _onCameraMoved(bool _done)
        {
            if (_done)
            {
                SlgMsgSend.SendMsg(SlgMsgType.DONE_MOVE_WORLDMAPCAMERA, null);
            }
            else
            {
                Singleton<WorldMapMgr>.instance.RefreshPointAndFouceTip(true);
            }
        }
    }
}
