/*
 * One team detail row: name and army labels and an empty marker.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamDetailItem
	{
		public Text txtName;
		public Text txtArmy;
		public GameObject goEmpty;
	}
}
