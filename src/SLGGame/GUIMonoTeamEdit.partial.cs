/*
 * Team edit window: close button, team label and an allocate button.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamEdit
	{
		public Button btnClose;
		public Text txtTeam;
		public Button btnAllocate;
	}
}
