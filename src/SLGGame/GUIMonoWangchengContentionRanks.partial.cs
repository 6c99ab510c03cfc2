/*
 * Ranks window: a public int rewardLimit, a close button and a city name label.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoWangchengContentionRanks
	{
		public int rewardLimit;
		public Button btnClose;
		public Text txtCityName;
	}
}
