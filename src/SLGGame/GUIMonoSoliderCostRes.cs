using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One cost line of the recruit panel: the resource and the amount per troop.
	/// </summary>
	public class GUIMonoSoliderCostRes : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Text txtNum;
	}
}
