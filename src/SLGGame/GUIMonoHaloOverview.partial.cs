/*
 * Adds a halos text and a close button to the halo overview.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoHaloOverview
	{
		public Text txtHalos;
		public Button btnClose;
	}
}
