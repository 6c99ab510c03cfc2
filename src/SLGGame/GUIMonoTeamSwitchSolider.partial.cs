/*
 * Troop switch window: a close button and a team label.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamSwitchSolider
	{
		public Button btnClose;
		public Text txtTeam;
	}
}
