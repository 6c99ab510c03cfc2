/*
 * Adds a level label and a name label to the city point info.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoPlayerCityPointInfo
    {
        public Text lblLv;
        public Text lblName;
    }
}
