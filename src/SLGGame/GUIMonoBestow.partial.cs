/*
 * Bestow window references: a city text and a close button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoBestow
	{
		public Text txtCity;
		public Button btnClose;
	}
}
