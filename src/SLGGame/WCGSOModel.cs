using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A 2D unit's sprite animations (a data asset): for each state and facing, its frames and
    /// the time each frame shows.
    /// </summary>
    public class WCGSOModel : ScriptableObject
    {
        [Serializable]
        public class Anim
        {
            public ESLGActorState state;
            public EWCGAnimDirection direction;
            public float frameTime = 0.1f;
            public List<Sprite> spriteList = new List<Sprite>();
        }

        public List<Anim> animList = new List<Anim>();

        /// <summary>The animation of a state and facing, or null when the model has none.</summary>
        public Anim GetAnim(ESLGActorState _state, EWCGAnimDirection _direction)
        {
            return animList.Find(a => a.state == _state && a.direction == _direction);
        }
    }
}
