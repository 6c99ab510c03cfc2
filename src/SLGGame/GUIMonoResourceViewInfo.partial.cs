using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoResourceViewInfo
	{
		public Image imgViewIcon;
		public List<GUIMonoBackpackItem> rewardList;
		public Button btnClosed;
		public Text txtDes;
		public Text txtLevel;
		public Text txtName;
	}
}
