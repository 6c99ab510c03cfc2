/*
 * Bindings for the visit-city window: a city text and a close button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GuiMonoVisitCity
	{
		public Text txtCity;
		public Button btnClose;
	}
}
