using System;
using UnityEngine;

namespace SLGGame
{
    public partial class OrbitFollowCameraCtrl
    {
        /// <summary>The tour camera (the first awake), its animation, and what to call when the tour ends.</summary>
        public static OrbitFollowCameraCtrl inst;
        private Animation anim;
        public Action delegateHandle;
    }
}
