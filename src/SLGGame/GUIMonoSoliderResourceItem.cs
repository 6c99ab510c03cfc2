using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One resource line of the recruit panel: the resource and the amount the batch needs.
	/// </summary>
	public class GUIMonoSoliderResourceItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Text txtNum;
	}
}
