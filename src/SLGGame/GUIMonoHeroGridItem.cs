/*
 * One hero entry: a select button, a name text and a level text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroGridItem : _AALBasicUIWndMono
    {
        public Button btnSelect;
        public Text txtName;
        public Text txtLevel;
    }
}
