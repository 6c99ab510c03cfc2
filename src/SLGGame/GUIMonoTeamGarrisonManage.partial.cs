/*
 * Garrison manage window; only its close button is held here.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamGarrisonManage
	{
		public Button btnClose;
	}
}
