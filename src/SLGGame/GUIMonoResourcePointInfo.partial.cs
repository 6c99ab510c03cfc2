/*
 * Widget references for the tag over a resource point: level and name labels, a top object, and
 * self, ally and enemy flag objects.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoResourcePointInfo
    {
        public GameObject goFlagAlly;
        public GameObject goFlagEnemy;
        public GameObject goFlagSelf;
        public GameObject goTop;
        public Text lblLv;
        public Text lblName;
    }
}
