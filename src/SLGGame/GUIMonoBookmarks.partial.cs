using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoBookmarks
    {
        public InputField inputName;
        public Text txtPos;
        public GameObject btnSave;
        public GameObject btnClose;
    }
}
