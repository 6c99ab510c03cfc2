/*
 * The siege slot of a team detail: name label and an empty marker.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamDetailSiegeItem
	{
		public Text txtName;
		public GameObject goEmpty;
	}
}
