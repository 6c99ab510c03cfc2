/*
 * Adds X and Y input fields, a go button and a close button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoInputCoordinates
	{
		public InputField inputX;
		public InputField inputY;
		public Button btnGo;
		public Button btnClose;
	}
}
