using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>A hero row of team allocation: name, the soldiers it leads and those it may take.</summary>
    public class GUIMonoHeroGoForTeamAllocate : GarvaFen._TALUGUIMonoGridItem
    {
        public GameObject goHero;
        public GameObject goEmpty;
        public Text txtHeroName;
        public Text txtSoldier;
        public Text txtCanUse;
    }
}
