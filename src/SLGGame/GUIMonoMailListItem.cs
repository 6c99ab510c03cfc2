using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One mail line of the mail list.
	/// </summary>
	public class GUIMonoMailListItem : _AALBasicUIWndMono
	{
		public Text txtTitle;
		public Text txtTime;
		public GameObject goUnread;
		public Button btnOpen;
	}
}
