using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoMobInfo
	{
		public Image imgIcon;
		public GUIMonoItemReceiveGrid itemReceiveGrid;
		public Button btnClose;
		public Button btnAttack;
		public Text txtName;
		public Text txtLv;
		public Text txtDes;
		public Text txtPower;
	}
}
