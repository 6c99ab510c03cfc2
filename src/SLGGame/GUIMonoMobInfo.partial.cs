/*
 * Adds attack and close objects, an icon, a grid of receivable items built from backpack cells,
 * and description, level, name and power texts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoMobInfo
    {
        public GameObject btnAttack;
        public GameObject btnClose;
        public Image imgIcon;
        public GUIMonoItemReceiveGrid itemReceiveGrid;
        public Text txtDes;
        public Text txtLv;
        public Text txtName;
        public Text txtPower;
    }
}
