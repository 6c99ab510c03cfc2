using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// The state of one pointer (mouse button or finger) as the input listener tracks it.
    /// </summary>
    public class MouseOrTouch
    {
        public EALGUIOpButtonType btnType;
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 beginPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public bool pressStarted;
        public bool dragStarted;
        public float pressTime;
        public GameObject pressed;

        public MouseOrTouch(EALGUIOpButtonType _btnType)
        {
            btnType = _btnType;
        }
    }
}
