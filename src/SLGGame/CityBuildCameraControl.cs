using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The main city camera: pans, zooms and glides to a point of the city.
    /// </summary>
    public class CityBuildCameraControl : _AWCGMapCameraControl
    {
        /// <summary>Puts the camera on the city's focus point.</summary>
        public void setCameraMapInfo(Vector3 _focus)
        {
            Camera cam = _camera;
            if (null != cam)
            {
                cam.transform.position = new Vector3(_focus.x, _focus.y, cam.transform.position.z);
            }
        }

        public void RecordBegin(Vector2 _pos)
        {
            _beginDrag(_pos);
        }

        /// <summary>Moves the camera at an even speed to a point (its z kept).</summary>
        public void MoveFocuUniform(Vector3 _pos)
        {
            Camera cam = _camera;
            if (null == cam)
            {
                return;
            }
            int serial = ++_m_iDragSerial;
            Vector3 target = new Vector3(_pos.x, _pos.y, cam.transform.position.z);
            GarvaFen._AALMonoMain.instance.StartCoroutine(_glide(cam, target, serial));
        }

        private System.Collections.IEnumerator _glide(Camera _cam, Vector3 _target, int _serial)
        {
            const float speed = 20f;
            while (null != _cam && _serial == _m_iDragSerial && _cam.transform.position != _target)
            {
                Vector3 dir = _target - _cam.transform.position;
                float step = speed * Time.deltaTime;
                _cam.transform.position = dir.magnitude <= step ? _target : _cam.transform.position + dir.normalized * step;
                yield return null;
            }
        }

        protected override void _onCameraMoved(bool _done)
        {
        }
    }
}
