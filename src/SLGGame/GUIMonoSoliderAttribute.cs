/*
 * One troop attribute row: a name label and a value label.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSoliderAttribute : _AALBasicUIWndMono
	{
		public Text txtName;
		public Text txtValue;
	}
}
