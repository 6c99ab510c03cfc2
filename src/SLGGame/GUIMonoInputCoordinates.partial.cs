using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoInputCoordinates
    {
        public InputField inputX;
        public InputField inputY;
        public GameObject btnGo;
        public GameObject btnClose;
    }
}
