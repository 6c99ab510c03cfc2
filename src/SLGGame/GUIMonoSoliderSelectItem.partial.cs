/*
 * One row of the troop select list: name, count and a select button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoSoliderSelectItem
	{
		public Text txtName;
		public Text txtNum;
		public Button btnSelect;
	}
}
