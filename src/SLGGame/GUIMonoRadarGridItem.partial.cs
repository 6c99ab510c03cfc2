using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoRadarGridItem
	{
		public Image imgAvatar;
		public Button btnGoto;
		public Button btnView;
		public Button btnShare;
		public Text lblName;
		public GameObject goObjExtend;
		public Text lblGuildName;
		public Text lblLv;
		public Text lblObjName;
		public Text lblPos;
	}
}
