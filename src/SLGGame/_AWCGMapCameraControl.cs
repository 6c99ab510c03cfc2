using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Moves the scene camera of a 2D map: pan by drag (the world point under the finger stays
    /// under it), pinch zoom between a minimum and maximum size, and placing on a point.
    /// </summary>
    public abstract class _AWCGMapCameraControl
    {
        protected float _m_fMinSize = 3.5f;
        protected float _m_fMaxSize = 6f;
        protected Vector3 _m_vFocus;
        protected Vector2 _m_vBeginScreen;
        protected Vector3 _m_vBeginCamPos;
        protected bool _m_bDragging;
        protected float _m_fLastPinch;
        protected int _m_iDragSerial;

        protected Camera _camera
        {
            get { return WCGCameraController.instance.controlCamera; }
        }

        public void Init(float _minSize, float _maxSize)
        {
            _m_fMinSize = _minSize;
            _m_fMaxSize = _maxSize;
            ClearDragInfo();
        }

        public virtual void Clear()
        {
            ClearDragInfo();
        }

        public void ClearDragInfo()
        {
            _m_bDragging = false;
            _m_fLastPinch = 0f;
        }

        /// <summary>A new press stops what the last drag left running and starts pinches afresh.</summary>
        public void addDragOpSerialize()
        {
            _m_iDragSerial++;
            _m_fLastPinch = 0f;
        }

        /// <summary>World units per screen pixel at the camera's current size.</summary>
        protected float _unitsPerPixel
        {
            get
            {
                Camera cam = _camera;
                return null == cam || Screen.height <= 0 ? 0.01f : cam.orthographicSize * 2f / Screen.height;
            }
        }

        protected void _beginDrag(Vector2 _pos)
        {
            Camera cam = _camera;
            _m_vBeginScreen = _pos;
            _m_vBeginCamPos = null == cam ? Vector3.zero : cam.transform.position;
            _m_bDragging = true;
        }

        public void ChangeMousePos(Vector2 _pos)
        {
            Camera cam = _camera;
            if (null == cam)
            {
                return;
            }
            if (!_m_bDragging)
            {
                _beginDrag(_pos);
                return;
            }
            Vector2 delta = (_m_vBeginScreen - _pos) * _unitsPerPixel;
            Vector2 target = _clamp(new Vector2(_m_vBeginCamPos.x + delta.x, _m_vBeginCamPos.y + delta.y));
            cam.transform.position = new Vector3(target.x, target.y, cam.transform.position.z);
            _onCameraMoved(false);
        }

        public virtual void onDragEnd()
        {
            _m_bDragging = false;
            _onCameraMoved(true);
        }

        /// <summary>Puts the camera over a point (the focus offset added); the move is told done the next frame, as a move ends after its caller's frame.</summary>
        public void setPos(Vector3 _pos)
        {
            Camera cam = _camera;
            if (null == cam)
            {
                return;
            }
            Vector2 target = _clamp(new Vector2(_pos.x + _m_vFocus.x, _pos.y + _m_vFocus.y));
            cam.transform.position = new Vector3(target.x, target.y, cam.transform.position.z);
            _m_bDragging = false;
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => _onCameraMoved(true)));
        }

        /// <summary>Pinch: the camera size follows the change of the distance between the fingers.</summary>
        public void ScaleCamera(MouseOrTouch _touch1, MouseOrTouch _touch2)
        {
            Camera cam = _camera;
            float dis = Vector2.Distance(_touch1.pos, _touch2.pos);
            if (null == cam || dis <= 0f)
            {
                return;
            }
            if (_m_fLastPinch > 0f)
            {
                cam.orthographicSize = Mathf.Clamp(cam.orthographicSize * _m_fLastPinch / dis, _m_fMinSize, _m_fMaxSize);
                _onCameraMoved(false);
            }
            _m_fLastPinch = dis;
        }

        protected virtual Vector2 _clamp(Vector2 _pos)
        {
            return _pos;
        }

        protected abstract void _onCameraMoved(bool _done);
    }
}
