using UnityEngine;

namespace SLGGame
{
    public partial class HeroExhibitionCamera
    {
        /// <summary>The hero shown, turned and scaled for display.</summary>
        public GameObject heroExhibition;

        private Camera _cam;

        /// <summary>The camera that renders the hero into the exhibition texture.</summary>
        public Camera heroShowCamera
        {
            get
            {
                if (null == _cam)
                {
                    _cam = GetComponent<Camera>();
                }
                return _cam;
            }
        }
    }
}
