using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoBookmarksView
    {
        public GUIMonoBookmarksViewGrid bookmarksGrid;
        public GameObject goEmpty;
        public GameObject btnClose;
    }
}
