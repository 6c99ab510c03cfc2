using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildJoin : _AALBasicUIWndMono
	{
		public GUIMonoGuildJoinGrid monoJoinGrid;
		public InputField inputName;
		public InputField inputLang;
		public Button btnInputLang;
		public Button btnSearch;
	}
}
