using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// WCGGuiWndSprite under its other name.
    /// </summary>
    public class LANRARIAGuiWndSprite : WCGGuiWndSprite
    {
        public LANRARIAGuiWndSprite(Image _image)
            : base(_image)
        {
        }
    }
}
