using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The tutorial map camera: pans and is put over the tutorial's points.
    /// </summary>
    public class TutorialMapCameraControl : _AWCGMapCameraControl
    {
        public static TutorialMapCameraControl instance
        {
            get { return Singleton<TutorialMapCameraControl>.instance; }
        }

        public void RecordBegin(Vector2 _pos, bool _isGround)
        {
            if (_isGround)
            {
                _beginDrag(_pos);
            }
        }

        protected override void _onCameraMoved(bool _done)
        {
        }
    }
}
