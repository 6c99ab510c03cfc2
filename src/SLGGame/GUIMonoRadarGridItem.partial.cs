/*
 * Widget references for one radar list row: avatar, name, level, guild name, object name and
 * position labels, an extension object, and go to, share and view buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoRadarGridItem
    {
        public GameObject btnGoto;
        public GameObject btnShare;
        public GameObject btnView;
        public GameObject goObjExtend;
        public Image imgAvatar;
        public Text lblGuildName;
        public Text lblLv;
        public Text lblName;
        public Text lblObjName;
        public Text lblPos;
    }
}
