/*
 * One points milestone row of an event: current and target points, a diamond reward with worth and
 * priceless labels, a reward item, and a completed marker.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoSubActivityIntegralItem
	{
		public Text txtCurIntegral;
		public Text txtTargetIntegral;
		public GameObject goDiamond;
		public Text txtDiamond;
		public Text txtWorth;
		public Text txtPriceless;
		public GUIMonoBackpackItem monoItemReward;
		public GameObject goReward;
		public GameObject goComplete;
	}
}
