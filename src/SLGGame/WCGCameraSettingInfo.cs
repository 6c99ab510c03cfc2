using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Where a stage's camera stands: position, rotation (euler angles), field of view, and the point it
    /// looks at on the ground.
    /// </summary>
    [Serializable]
    public class WCGCameraSettingInfo
    {
        public Vector3 cameraPosition;
        public Vector3 cameraRotation;
        public float fieldOfView = 60f;
        public Vector3 cameraFocusPosition;
    }
}
