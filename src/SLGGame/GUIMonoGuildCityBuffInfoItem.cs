/*
 * One guild city buff entry: city name, guild name and city position texts, and a position button.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildCityBuffInfoItem : _AALBasicUIWndMono
	{
		public Button btnCityPos;
		public Text txtCityName;
		public Text txtGuildName;
		public Text txtCityPos;
	}
}
