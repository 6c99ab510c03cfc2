using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One bundle line of the resource bundle window.
	/// </summary>
	public class GUIMonoResBundleUseItem : _AALBasicUIWndMono
	{
		public Text txtName;
		public Text txtCount;
		public Button btnUse;
	}
}
