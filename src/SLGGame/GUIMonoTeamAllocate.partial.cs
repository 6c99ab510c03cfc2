/*
 * Widgets of the team allocation window: weight label, the allocation rows, and switch, add, auto
 * add, close and query buttons.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamAllocate
	{
		public Text txtWeight;
		public List<GUIMonoTeamAllocateItem> teamAllocateItemList;
		public Button btnSwitchSolider;
		public Button btnAddSoldier;
		public Button btnAutoAddSoldier;
		public Button btnClosed;
		public Button btnQuery;
	}
}
