using UnityEngine;

namespace SLGGame
{
    public partial class HeroExhibitionCamera
    {
        private Camera _cam;

        /// <summary>
        /// The camera that draws the shown hero into the exhibition texture.
        /// </summary>
        public Camera heroShowCamera;

        /// <summary>
        /// The stand the shown hero is placed on (turned and scaled by the windows).
        /// </summary>
        public GameObject heroExhibition;
    }
}
