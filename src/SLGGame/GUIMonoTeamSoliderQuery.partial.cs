/*
 * Troop query window; only its close button is held here.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamSoliderQuery
	{
		public Button btnClose;
	}
}
