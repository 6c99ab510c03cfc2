/*
 * Prefab bindings for two panels, each with its own root object, close button, action button and
 * app icon image. The first panel also has a text for a player id.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GuiMonoAppBinding
    {
        public GameObject bingdingGo;
        public Button closeBtn1;
        public Button bindingBtn;
        public Image appIcomImg1;
        public Text playerIdTxt;

        public GameObject loginGo;
        public Button closeBtn2;
        public Button loginBtn;
        public Image appIcomImg2;
    }
}
