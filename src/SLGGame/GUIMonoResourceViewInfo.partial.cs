/*
 * Widget references for the resource view panel: icon, name, level and description, a close
 * button, and backpack item slots that list the rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoResourceViewInfo
    {
        public GameObject btnClosed;
        public Image imgViewIcon;
        public List<GUIMonoBackpackItem> rewardList;
        public Text txtDes;
        public Text txtLevel;
        public Text txtName;
    }
}
