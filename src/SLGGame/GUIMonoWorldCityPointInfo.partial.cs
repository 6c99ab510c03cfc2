/*
 * Tag over a world city: base info, battle and shield objects, with name, level, guild and time
 * labels.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoWorldCityPointInfo
    {
        public GameObject goBaseInfo;
        public GameObject goBattle;
        public GameObject goShield;
        public Text lblName;
        public Text lblLevel;
        public Text lblGuild;
        public Text lblTime;
    }
}
