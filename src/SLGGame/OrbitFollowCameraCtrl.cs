using UnityEngine;

namespace SLGGame
{
    public partial class OrbitFollowCameraCtrl : MonoBehaviour
    {
        void Awake()
        {
            // Only the first instance becomes inst; later ones leave it unchanged.
            if (null == inst)
            {
                inst = this;
            }
        }

        // Use this for initialization
        void Start()
        {
            //获取Animation组件
            anim = gameObject.GetComponent<Animation>();
            var clip = anim.clip;
            // An event at the clip's full length calls hideTourCamera when the animation ends.
            var animationEvent = new AnimationEvent();
            animationEvent.functionName = "hideTourCamera";
            animationEvent.time = anim.clip.length;
            // AddEvent changes the shared clip, so the event is added only when it is not already there.
            if (!System.Array.Exists(clip.events, e => e.functionName == "hideTourCamera"))
            {
                clip.AddEvent(animationEvent);
            }
        }

        // Update is called once per frame
        void Update()
        {
        }

        void hideTourCamera()
        {
            // The object is hidden before the callback runs, so the handler sees the camera
            // already inactive.
            gameObject.SetActive(false);

            if (null != delegateHandle)
            {
                delegateHandle();
            }
        }
    }
}
