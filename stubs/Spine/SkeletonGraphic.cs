// Stand-in for Spine.Unity's SkeletonGraphic (a Spine skeleton drawn as UI): starting animation, freeze, and an AnimationState advanced each frame.
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1f;
        public bool freeze;
        private AnimationState _m_state;

        public AnimationState AnimationState
        {
            get
            {
                if (_m_state == null)
                {
                    Initialize();
                }
                return _m_state;
            }
        }

        public void Initialize()
        {
            _m_state = new AnimationState();
            if (!string.IsNullOrEmpty(startingAnimation))
            {
                _m_state.SetAnimation(0, startingAnimation, startingLoop);
            }
        }

        private void Update()
        {
            if (!freeze)
            {
                AnimationState.Update(Time.deltaTime * timeScale);
            }
        }
    }

    /// <summary>
    /// Spine's BoneFollowerGraphic moves its transform onto a bone each frame; this one only holds
    /// the skeleton and moves nothing.
    /// </summary>
    public class BoneFollowerGraphic : MonoBehaviour
    {
        public SkeletonGraphic skeletonGraphic;

        public SkeletonGraphic SkeletonGraphic
        {
            get { return skeletonGraphic; }
            set { skeletonGraphic = value; }
        }
    }
}
