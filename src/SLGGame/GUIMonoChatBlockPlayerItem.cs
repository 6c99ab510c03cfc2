using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoChatBlockPlayerItem : _TALUGUIMonoGridItem
	{
		public Text txtName;
		public Button btnUnblock;
	}
}
