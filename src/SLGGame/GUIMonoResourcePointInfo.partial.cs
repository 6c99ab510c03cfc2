using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoResourcePointInfo
	{
		public Text lblLv;
		public Text lblName;
		public GameObject goFlagSelf;
		public GameObject goFlagAlly;
		public GameObject goFlagEnemy;
		public GameObject goTop;
	}
}
