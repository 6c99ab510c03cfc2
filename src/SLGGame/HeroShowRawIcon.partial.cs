using UnityEngine.UI;

namespace SLGGame
{
    public partial class HeroShowRawIcon
    {
        /// <summary>The image showing the hero's texture; whether a drag (turning the hero) is under way.</summary>
        private RawImage _rawImage;
        private bool _m_IsDrag;
    }
}
