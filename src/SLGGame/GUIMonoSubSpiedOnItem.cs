using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One resource line of a battle or scout report.
	/// </summary>
	public class GUIMonoSubSpiedOnItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Text txtNum;
	}
}
