/*
 * Adds only a close button to the invade class.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoInvade
	{
		public Button btnClose;
	}
}
