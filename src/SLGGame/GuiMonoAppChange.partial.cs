/*
 * Prefab bindings for two panels. Each has a root object, a close button, two login or binding
 * buttons and icon images for the choices it offers.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GuiMonoAppChange
    {
        public GameObject userChangeGo;
        public Button closeBtn1;
        public Button deviceIdLoginBtn;
        public Button googleIdLoginBtn;
        public Image googleIconImg;

        public GameObject deviceChangeGo;
        public Button closeBtn2;
        public Button facebookBindingBtn;
        public Button facebookLoginBtn;
        public Image appIcomImg1;
        public Image appIcomImg2;
    }
}
