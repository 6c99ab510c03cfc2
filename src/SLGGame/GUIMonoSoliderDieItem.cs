using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One troop line of a battle report: the troop and its dead and wounded.
	/// </summary>
	public class GUIMonoSoliderDieItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Text txtName;
		public Text txtNum;
	}
}
