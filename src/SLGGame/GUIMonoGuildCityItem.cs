/*
 * One guild city entry: status, name, type, power, skill description and position texts, with
 * go-to-city and upgrade buttons.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildCityItem : _AALBasicUIWndMono
	{
		public Button btnGoCity;
		public Button btnGoUpgrade;
		public Text txtCityStatus;
		public Text txtCityName;
		public Text txtCityType;
		public Text txtCityPower;
		public Text txtSkillDesc;
		public Text txtCityPos;
	}
}
