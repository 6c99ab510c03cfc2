using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One level line of the chapter window.
	/// </summary>
	public class GUIMonoChapterLevelItem : _AALBasicUIWndMono
	{
		public Text txtName;
		public Text txtStar;
		public Button btnFight;
	}
}
