/*
 * Wraps one shared Unity camera and the camera setting last given to it. setControlCamera must
 * supply the camera before setCamera can move it, though setCamera stores the setting either way.
 * frameCheck compares the camera's current distance from the setting's focus point with the
 * setting's own distance, and inverseProportion reports that ratio.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The game's main camera: placed by a stage's camera setting, and checked each frame for the scale
    /// that keeps world UI at one screen size while the camera moves.
    /// </summary>
    public class WCGCameraController
    {
        private static WCGCameraController _g_instance = new WCGCameraController();

        private Camera _m_cControlCamera;
        private WCGCameraSettingInfo _m_sCurSetting;
        private float _m_fInverseProportion = 1f;

        public static WCGCameraController instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new WCGCameraController();
                }
                return _g_instance;
            }
        }

        public Camera controlCamera
        {
            get { return _m_cControlCamera; }
        }

        public bool MainCameraEnable
        {
            get { return null != _m_cControlCamera && _m_cControlCamera.enabled; }
        }

        public Vector3 cameraPostion
        {
            get { return null == _m_cControlCamera ? Vector3.zero : _m_cControlCamera.transform.position; }
        }

        /// <summary>
        /// The camera's distance to its setting's focus, over the setting's own distance (1 when unset).
        /// </summary>
        public float inverseProportion
        {
            get { return _m_fInverseProportion; }
        }

        public void setControlCamera(Camera _camera)
        {
            _m_cControlCamera = _camera;
        }

        public void setCamera(WCGCameraSettingInfo _setting)
        {
            _m_sCurSetting = _setting;
            // The setting is stored before this return, so a camera supplied later is measured
            // against it the next time frameCheck runs.
            if (null == _setting || null == _m_cControlCamera)
            {
                return;
            }
            _m_cControlCamera.transform.position = _setting.cameraPosition;
            _m_cControlCamera.transform.eulerAngles = _setting.cameraRotation;
            _m_cControlCamera.fieldOfView = _setting.fieldOfView;
            // Right after placement the camera stands at the setting's own position, so the ratio
            // comes out as 1.
            frameCheck();
        }

        public void frameCheck()
        {
            if (null == _m_sCurSetting || null == _m_cControlCamera)
            {
                _m_fInverseProportion = 1f;
                return;
            }
            float baseDis = Vector3.Distance(_m_sCurSetting.cameraPosition, _m_sCurSetting.cameraFocusPosition);
            float curDis = Vector3.Distance(_m_cControlCamera.transform.position, _m_sCurSetting.cameraFocusPosition);
            // For example, a setting 10 units from its focus with the camera now 15 units away
            // gives 1.5. A setting whose position is within 0.0001 of its focus falls back to 1
            // instead of dividing by nearly zero.
            _m_fInverseProportion = baseDis > 0.0001f ? curDis / baseDis : 1f;
        }
    }
}
