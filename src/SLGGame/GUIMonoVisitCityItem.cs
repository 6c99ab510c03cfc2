/*
 * One visit city row: a go to button and labels for city name, position and achieving rate.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoVisitCityItem : _TALUGUIMonoGridItem
	{
		public Button btnGoto;
		public Text txtCityName;
		public Text txtCityPos;
		public Text txtAchievingRate;
	}
}
