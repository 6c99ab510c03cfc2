/*
 * Adds a level label and a name label to the mob point info.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoMobPointInfo
    {
        public Text lblLv;
        public Text lblName;
    }
}
