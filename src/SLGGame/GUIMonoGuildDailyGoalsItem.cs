/*
 * One daily goal line: name and progress texts, a progress slider and a claimable marker.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildDailyGoalsItem : _AALBasicUIWndMono
	{
		public Text txtName;
		public Text txtProgress;
		public Slider sldProgress;
		public GameObject goCanClaim;
	}
}
