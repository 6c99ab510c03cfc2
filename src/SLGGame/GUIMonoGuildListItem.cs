/*
 * One guild row of a grid: a flag view, seven texts and six buttons for applying, the applied
 * state, cancelling, joining, accepting and rejecting; the row itself holds no logic.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildListItem : _TALUGUIMonoGridItem
	{
		public GUIMonoSubGuildFlag monoFlag;
		public Text txtGuildName;
		public Text txtGuildMembers;
		public Text txtGuildLanguage;
		public Text txtGuildPower;
		public Text txtGuildOccupyCity;
		public Text txtGuildLevel;
		public Text txtValidtyPeriod;
		public Button btnApply;
		public Button btnApplyed;
		public Button btnCancelApp;
		public Button btnJoin;
		public Button btnAccept;
		public Button btnReject;
	}
}
