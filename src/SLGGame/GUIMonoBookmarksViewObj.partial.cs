using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoBookmarksViewObj
    {
        public Text txtName;
        public Text txtPos;
        public GameObject btnGo;
        public GameObject btnDelete;
    }
}
