/*
 * One guild member row of a grid: a city position button with its text, six more texts for the
 * member's details, and an object goBtn.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildMemberItem : _TALUGUIMonoGridItem
	{
		public Button btnCityPos;
		public Text txtCityPos;
		public Text txtlastOnlineTime;
		public Text txtLevel;
		public Text txtName;
		public Text txtPower;
		public Text txtContribution;
		public Text txtGuildJob;
		public GameObject goBtn;
	}
}
